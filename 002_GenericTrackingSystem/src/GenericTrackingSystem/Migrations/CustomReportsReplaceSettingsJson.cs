namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.SqlTypes;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportsReplaceSettingsJson : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CustomReportsReplaceSettingsJson));
        
        string IMigrationMetadata.Id
        {
            get { return "202204131659093_CustomReportsReplaceSettingsJson"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.CustomReports", "IsSSRS", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.CustomReports", "ReportName", c => c.String());
            AddColumn("dbo.CustomReports", "FileName", c => c.String());
            AddColumn("dbo.CustomReports", "ExportFormat", c => c.String());
            DropColumn("dbo.CustomReports", "SettingsJson");
        }
        
        public override void Down()
        {
            AddColumn("dbo.CustomReports", "SettingsJson", c => c.String());
            DropColumn("dbo.CustomReports", "ExportFormat");
            DropColumn("dbo.CustomReports", "FileName");
            DropColumn("dbo.CustomReports", "ReportName");
            DropColumn("dbo.CustomReports", "IsSSRS");
        }
    }
}
