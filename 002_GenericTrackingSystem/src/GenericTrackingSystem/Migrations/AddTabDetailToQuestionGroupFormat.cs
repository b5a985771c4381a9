namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class AddTabDetailToQuestionGroupFormat : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddTabDetailToQuestionGroupFormat));

        public override void Up()
        {
            AddColumn("dbo.QuestionGroupFormats", "TabDetailId", c => c.Int());
            CreateIndex("dbo.QuestionGroupFormats", "TabDetailId");
            AddForeignKey("dbo.QuestionGroupFormats", "TabDetailId", "dbo.TabDetails", "TabDetailId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.QuestionGroupFormats", "TabDetailId", "dbo.TabDetails");
            DropIndex("dbo.QuestionGroupFormats", new[] { "TabDetailId" });
            DropColumn("dbo.QuestionGroupFormats", "TabDetailId");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202311071206567_AddTabDetailToQuestionGroupFormat"; }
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
