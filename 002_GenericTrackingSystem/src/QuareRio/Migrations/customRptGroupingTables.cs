namespace QuareRio.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class customRptGroupingTables : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(customRptGroupingTables));
        
        string IMigrationMetadata.Id
        {
            get { return "201912271213389_customRptGroupingTables"; }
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
            DropForeignKey("dbo.CustomReportFilters", "CustomReportId", "dbo.CustomReports");
            DropIndex("dbo.CustomReportFilters", new[] { "CustomReportId" });
            CreateTable(
                "dbo.CustomReportFilterGroups",
                c => new
                    {
                        CustomReportFilterGroupId = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 64),
                        FilterType = c.String(),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportFilterGroupId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
            CreateTable(
                "dbo.CustomReportFilterGrpRptAssocs",
                c => new
                    {
                        CustomReportFilterGrpRptAssocId = c.Int(nullable: false, identity: true),
                        CustomReportId = c.Int(nullable: false),
                        CustomReportFilterGroupId = c.Int(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportFilterGrpRptAssocId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.CustomReports", t => t.CustomReportId)
                .ForeignKey("dbo.CustomReportFilterGroups", t => t.CustomReportFilterGroupId)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .Index(t => t.CustomReportId)
                .Index(t => t.CustomReportFilterGroupId)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
            AddColumn("dbo.CustomReportFilters", "CustomReportFilterGroupId", c => c.Int(nullable: false));
            CreateIndex("dbo.CustomReportFilters", "CustomReportFilterGroupId");
            AddForeignKey("dbo.CustomReportFilters", "CustomReportFilterGroupId", "dbo.CustomReportFilterGroups", "CustomReportFilterGroupId");
            DropColumn("dbo.CustomReportFilters", "CustomReportId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.CustomReportFilters", "CustomReportId", c => c.Int(nullable: false));
            DropForeignKey("dbo.CustomReportFilters", "CustomReportFilterGroupId", "dbo.CustomReportFilterGroups");
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "CustomReportFilterGroupId", "dbo.CustomReportFilterGroups");
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "CustomReportId", "dbo.CustomReports");
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGroups", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGroups", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.CustomReportFilterGroups", "CreatedById", "dbo.People");
            DropIndex("dbo.CustomReportFilters", new[] { "CustomReportFilterGroupId" });
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "CustomReportFilterGroupId" });
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "CustomReportId" });
            DropIndex("dbo.CustomReportFilterGroups", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportFilterGroups", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportFilterGroups", new[] { "ZENDALIXProgramId" });
            DropColumn("dbo.CustomReportFilters", "CustomReportFilterGroupId");
            DropTable("dbo.CustomReportFilterGrpRptAssocs");
            DropTable("dbo.CustomReportFilterGroups");
            CreateIndex("dbo.CustomReportFilters", "CustomReportId");
            AddForeignKey("dbo.CustomReportFilters", "CustomReportId", "dbo.CustomReports", "CustomReportId");
        }
    }
}
