namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class ProgramPageFeatureDetailsRemoveHtmlAttributes : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            DropColumn("dbo.ProgramPageFeatureDetails", "HtmlAttributes");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ProgramPageFeatureDetails", "HtmlAttributes", c => c.String());
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202307281336157_ProgramPageFeatureDetailsRemoveHtmlAttributes"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(ProgramPageFeatureDetailsRemoveHtmlAttributes));
    }
}
