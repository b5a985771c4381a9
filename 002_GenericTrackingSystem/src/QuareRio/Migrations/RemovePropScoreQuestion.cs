namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class RemovePropScoreQuestion : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            DropForeignKey("dbo.PropScoreQuestions", "PropScoreId", "dbo.PropScore");
            DropForeignKey("dbo.PropScoreQuestions", "PropScoreValueId", "dbo.PropScoreValues");
            DropIndex("dbo.PropScoreQuestions", new[] { "PropScoreId" });
            DropIndex("dbo.PropScoreQuestions", new[] { "PropScoreValueId" });
            DropTable("dbo.PropScoreQuestions");
        }
        
        public override void Down()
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
                .PrimaryKey(t => t.PropScoreQuestionId);
            
            CreateIndex("dbo.PropScoreQuestions", "PropScoreValueId");
            CreateIndex("dbo.PropScoreQuestions", "PropScoreId");
            AddForeignKey("dbo.PropScoreQuestions", "PropScoreValueId", "dbo.PropScoreValues", "PropScoreValueId", cascadeDelete: true);
            AddForeignKey("dbo.PropScoreQuestions", "PropScoreId", "dbo.PropScore", "PropScoreId", cascadeDelete: true);
        }

        string IMigrationMetadata.Id
        {
            get { return "201906071142364_RemovePropScoreQuestion"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(RemovePropScoreQuestion));
    }
}
