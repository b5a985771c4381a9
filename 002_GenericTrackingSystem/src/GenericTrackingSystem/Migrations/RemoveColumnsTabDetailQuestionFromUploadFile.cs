namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class RemoveColumnsTabDetailQuestionFromUploadFile : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(RemoveColumnsTabDetailQuestionFromUploadFile));

        public override void Up()
        {
            DropForeignKey("dbo.UploadedFiles", "QuestionId", "dbo.Questions");
            DropForeignKey("dbo.UploadedFiles", "TabDetailId", "dbo.TabDetails");
            DropIndex("dbo.UploadedFiles", new[] { "QuestionId" });
            DropIndex("dbo.UploadedFiles", new[] { "TabDetailId" });
            DropColumn("dbo.UploadedFiles", "QuestionId");
            DropColumn("dbo.UploadedFiles", "TabDetailId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.UploadedFiles", "TabDetailId", c => c.Int());
            AddColumn("dbo.UploadedFiles", "QuestionId", c => c.Int());
            CreateIndex("dbo.UploadedFiles", "TabDetailId");
            CreateIndex("dbo.UploadedFiles", "QuestionId");
            AddForeignKey("dbo.UploadedFiles", "TabDetailId", "dbo.TabDetails", "TabDetailId");
            AddForeignKey("dbo.UploadedFiles", "QuestionId", "dbo.Questions", "QuestionId");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202312071805573_RemoveColumnsTabDetailQuestionFromUploadFile"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
