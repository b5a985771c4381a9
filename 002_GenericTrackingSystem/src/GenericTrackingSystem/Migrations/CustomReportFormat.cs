namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportFormat : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CustomReportFormat));
        
        string IMigrationMetadata.Id
        {
            get { return "202201261453076_CustomReportFormat"; }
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
            CreateTable(
                "dbo.CustomReportFormats",
                c => new
                    {
                        CustomReportFormatId = c.Int(nullable: false, identity: true),
                        CustomReportId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Section = c.String(),
                        DisplayOrder = c.Int(nullable: false),
                        HorizontalAlignment = c.Int(nullable: false),
                        VerticalAlignment = c.Int(nullable: false),
                        Formula = c.String(),
                        Font = c.String(),
                        FontSize = c.String(),
                        BorderTone = c.Int(nullable: false),
                        Background = c.Boolean(nullable: false),
                        Foreground = c.Boolean(nullable: false),
                        Invert = c.Boolean(nullable: false),
                        Format = c.String(),
                        IsActive = c.Boolean(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportFormatId)
                .ForeignKey("dbo.CustomReports", t => t.CustomReportId, cascadeDelete: false)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.CustomReportId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CustomReportFormats", "PropId", "dbo.Prop");
            DropForeignKey("dbo.CustomReportFormats", "CustomReportId", "dbo.CustomReports");
            DropIndex("dbo.CustomReportFormats", new[] { "PropId" });
            DropIndex("dbo.CustomReportFormats", new[] { "CustomReportId" });
            DropTable("dbo.CustomReportFormats");
        }
    }
}
