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
    public sealed class CustomReportSSRSParameters : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CustomReportSSRSParameters));
        
        string IMigrationMetadata.Id
        {
            get { return "202204121730042_CustomReportSSRSParameters"; }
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
                "dbo.CustomReportSSRSParameters",
                c => new
                    {
                        CustomReportSSRSParameterId = c.Int(nullable: false, identity: true),
                        CustomReportId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Name = c.String(),
                        Value = c.String(),
                        Order = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportSSRSParameterId)
                .ForeignKey("dbo.CustomReports", t => t.CustomReportId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.CustomReportId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CustomReportSSRSParameters", "PropId", "dbo.Prop");
            DropForeignKey("dbo.CustomReportSSRSParameters", "CustomReportId", "dbo.CustomReports");
            DropIndex("dbo.CustomReportSSRSParameters", new[] { "PropId" });
            DropIndex("dbo.CustomReportSSRSParameters", new[] { "CustomReportId" });
            DropTable("dbo.CustomReportSSRSParameters");
        }
    }
}
