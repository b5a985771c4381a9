namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddPropScoreQuestionValue : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PropScoreQuestionValues",
                c => new
                    {
                        PropScoreQuestionValueId = c.Int(nullable: false, identity: true),
                        PropScoreid = c.Int(nullable: false),
                        PropScoreValueId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropScoreQuestionValueId)
                .ForeignKey("dbo.PropScore", t => t.PropScoreid, cascadeDelete: false)
                .ForeignKey("dbo.PropScoreValues", t => t.PropScoreValueId, cascadeDelete: false)
                .Index(t => t.PropScoreid)
                .Index(t => t.PropScoreValueId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropScoreQuestionValues", "PropScoreValueId", "dbo.PropScoreValues");
            DropForeignKey("dbo.PropScoreQuestionValues", "PropScoreid", "dbo.PropScore");
            DropIndex("dbo.PropScoreQuestionValues", new[] { "PropScoreValueId" });
            DropIndex("dbo.PropScoreQuestionValues", new[] { "PropScoreid" });
            DropTable("dbo.PropScoreQuestionValues");
        }

        string IMigrationMetadata.Id
        {
            get { return "201906071143378_AddPropScoreQuestionValue"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddPropScoreQuestionValue));
    }
}
