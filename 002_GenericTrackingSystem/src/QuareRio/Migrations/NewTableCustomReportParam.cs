namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class NewTableCustomReportParam : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NewTableCustomReportParam));
        
        string IMigrationMetadata.Id
        {
            get { return "201912161151230_NewTableCustomReportParam"; }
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
                "dbo.CustomReportParams",
                c => new
                    {
                        CustomReportParamId = c.Int(nullable: false, identity: true),
                        CustomReportId = c.Int(nullable: false),
                        CustomReportParamName = c.String(nullable: false, maxLength: 128, unicode: false),
                        CustomReportParamValue = c.String(unicode: false),
                        CustomReportParamValueReadable = c.String(unicode: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportParamId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.CustomReports", t => t.CustomReportId)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .Index(t => t.CustomReportId)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CustomReportParams", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportParams", "CustomReportId", "dbo.CustomReports");
            DropForeignKey("dbo.CustomReportParams", "CreatedById", "dbo.People");
            DropIndex("dbo.CustomReportParams", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportParams", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportParams", new[] { "CustomReportId" });
            DropTable("dbo.CustomReportParams");
        }
    }
}
