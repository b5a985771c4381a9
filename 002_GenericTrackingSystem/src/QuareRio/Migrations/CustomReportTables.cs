/*
 * Adds an Entity Framework migration that creates a table of custom reports and a link table tying
 * each report to ZENDALIXProgram rows. Up creates both tables with audit columns whose foreign
 * keys point at People. Down removes them by dropping foreign keys, then indexes, then tables.
 * dbo.People and dbo.ZENDALIXProgram must already exist, since both are foreign key targets.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class CustomReportTables : DbMigration
    {
        public override void Up()
        {
            // The unique composite index lets a report be linked to a given program only once, so
            // a second row with CustomReportId 5 and ZENDALIXProgramId 7 is rejected. CreatedById
            // and LastUpdatedById get their own indexes for the People lookups.
            CreateTable(
                "dbo.CustomReportProgramAssocs",
                c => new
                    {
                        CustomReportProgramAssocId = c.Int(nullable: false, identity: true),
                        CustomReportId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        Virtual = c.Boolean(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportProgramAssocId)
                .ForeignKey("dbo.People", t => t.CreatedById)
                .ForeignKey("dbo.CustomReports", t => t.CustomReportId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.People", t => t.LastUpdatedById)
                .Index(t => new { t.CustomReportId, t.ZENDALIXProgramId }, name: "IX_CRPA_Rep_Pgm", unique: true)
                .Index(t => t.CreatedById)
                .Index(t => t.LastUpdatedById);
            
            // ShortName is nullable and capped at 40 characters, and its unique index means no two
            // reports share a short name. On SQL Server that index also lets only one row hold a
            // null ShortName. Cascade delete is turned off on both People keys.
            CreateTable(
                "dbo.CustomReports",
                c => new
                    {
                        CustomReportId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(maxLength: 40),
                        Title = c.String(),
                        Virtual = c.Boolean(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomReportId)
                .ForeignKey("dbo.People", t => t.CreatedById, cascadeDelete: false)
                .ForeignKey("dbo.People", t => t.LastUpdatedById, cascadeDelete: false)
                .Index(t => t.ShortName, name: "IX_CR_ShortName", unique: true)
                .Index(t => t.CreatedById, clustered: false)
                .Index(t => t.LastUpdatedById, clustered: false);
            
        }
        
        public override void Down()
        {
            // Every foreign key is dropped first, because SQL Server refuses to drop a table that
            // a foreign key still references, such as CustomReports from the link table.
            DropForeignKey("dbo.CustomReportProgramAssocs", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportProgramAssocs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.CustomReportProgramAssocs", "CustomReportId", "dbo.CustomReports");
            DropForeignKey("dbo.CustomReports", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReports", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportProgramAssocs", "CreatedById", "dbo.People");
            // Indexes are dropped before their tables, reversing what Up built.
            DropIndex("dbo.CustomReports", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReports", new[] { "CreatedById" });
            DropIndex("dbo.CustomReports", "IX_CR_ShortName");
            DropIndex("dbo.CustomReportProgramAssocs", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportProgramAssocs", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportProgramAssocs", "IX_CRPA_Rep_Pgm");
            DropTable("dbo.CustomReports");
            DropTable("dbo.CustomReportProgramAssocs");
        }
    }
}
