/*
 * Creates two tables, AppScores keyed by an identity QuestionId and AppAnswers keyed by an
 * identity AnswerId, with each answer's QuestionId required to match an AppScores row; Down drops
 * the link and then both tables.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class dash : DbMigration
    {
        public override void Up()
        {
            // The foreign key cascades, so deleting an AppScores row also deletes every AppAnswers
            // row that points to it. The user ids and both dates may be null, but Active and
            // IsPublished must be set.
            CreateTable(
                "dbo.AppAnswers",
                c => new
                    {
                        AnswerId = c.Int(nullable: false, identity: true),
                        Answer = c.String(),
                        QuestionId = c.Int(nullable: false),
                        ProgramId = c.Int(nullable: false),
                        CreatedByUserId = c.String(),
                        ModifiedByUserId = c.String(),
                        Active = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(),
                        ModifiedDate = c.DateTime(),
                        IsPublished = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.AnswerId)
                .ForeignKey("dbo.AppScores", t => t.QuestionId, cascadeDelete: true)
                .Index(t => t.QuestionId);
            
            // AppScores holds the question text, and its database-generated QuestionId is the key
            // that AppAnswers.QuestionId references.
            CreateTable(
                "dbo.AppScores",
                c => new
                    {
                        QuestionId = c.Int(nullable: false, identity: true),
                        Question = c.String(),
                        ProgramId = c.Int(nullable: false),
                        CreatedByUserId = c.String(),
                        ModifiedByUserId = c.String(),
                        Active = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(),
                        ModifiedDate = c.DateTime(),
                        IsPublished = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.QuestionId);
            
        }
        
        public override void Down()
        {
            // The foreign key goes first because AppScores cannot be dropped while AppAnswers
            // still references it, and the index on QuestionId is removed before its table.
            DropForeignKey("dbo.AppAnswers", "QuestionId", "dbo.AppScores");
            DropIndex("dbo.AppAnswers", new[] { "QuestionId" });
            DropTable("dbo.AppScores");
            DropTable("dbo.AppAnswers");
        }
    }
}
