/*
 * Creates the PropScoreStoredValues table, where each row pairs one PropScore row with one
 * PropScoreValues row under its own identity key. Down removes the table again.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropScoreStoredValues : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys are required and indexed, so a row can only point at existing
            // PropScore and PropScoreValues rows. The indexes are not unique, so the same pair can
            // repeat.
            CreateTable(
                "dbo.PropScoreStoredValues",
                c => new
                    {
                        PropScoreStoredValueId = c.Int(nullable: false, identity: true),
                        PropScoreId = c.Int(nullable: false),
                        PropScorevalueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreStoredValueId)
                .ForeignKey("dbo.PropScore", t => t.PropScoreId)
                .ForeignKey("dbo.PropScoreValues", t => t.PropScorevalueId)
                .Index(t => t.PropScoreId)
                .Index(t => t.PropScorevalueId);
            
        }
        
        public override void Down()
        {
            // Constraints and indexes are dropped before the table, reversing Up.
            DropForeignKey("dbo.PropScoreStoredValues", "PropScorevalueId", "dbo.PropScoreValues");
            DropForeignKey("dbo.PropScoreStoredValues", "PropScoreId", "dbo.PropScore");
            DropIndex("dbo.PropScoreStoredValues", new[] { "PropScorevalueId" });
            DropIndex("dbo.PropScoreStoredValues", new[] { "PropScoreId" });
            DropTable("dbo.PropScoreStoredValues");
        }
    }
}
