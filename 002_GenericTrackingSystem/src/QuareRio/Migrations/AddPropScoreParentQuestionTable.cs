namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddPropScoreParentQuestionTable : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropScoreQuestions",
                c => new
                    {
                        PropScoreQuestionId = c.Int(nullable: false, identity: true),
                        PropScoreId = c.Int(nullable: false),
                        QuestionId = c.Int(nullable: false),
                        PropScoreValueId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreQuestionId)
                .ForeignKey("dbo.PropScore", t => t.PropScoreId, cascadeDelete: false)
                .ForeignKey("dbo.PropScoreValues", t => t.PropScoreValueId, cascadeDelete: false)
                .Index(t => t.PropScoreId)
                .Index(t => t.PropScoreValueId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropScoreQuestions", "PropScoreValueId", "dbo.PropScoreValues");
            DropForeignKey("dbo.PropScoreQuestions", "PropScoreId", "dbo.PropScore");
            DropIndex("dbo.PropScoreQuestions", new[] { "PropScoreValueId" });
            DropIndex("dbo.PropScoreQuestions", new[] { "PropScoreId" });
            DropTable("dbo.PropScoreQuestions");
        }

        string IMigrationMetadata.Id
        {
            get { return "201906061651046_AddPropScoreParentQuestionTable"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddPropScoreParentQuestionTable));
    }
}
