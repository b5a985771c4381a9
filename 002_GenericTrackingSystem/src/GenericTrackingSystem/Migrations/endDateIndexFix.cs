/*
 * Widens two unique indexes to include Active, so a ShortName, or a report and program pair, may
 * repeat as long as each copy has a different Active value.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class endDateIndexFix : DbMigration
    {
        public override void Up()
        {
            // Each index is dropped first because it is recreated under the same name.
            DropIndex("dbo.CustomReports", "IX_CR_ShortName");
            DropIndex("dbo.CustomReportProgramAssocs", "IX_CRPA_Rep_Pgm");
            CreateIndex("dbo.CustomReports", new[] { "ShortName", "Active" }, unique: true, name: "IX_CR_ShortName");
            CreateIndex("dbo.CustomReportProgramAssocs", new[] { "CustomReportId", "ZENDALIXProgramId", "Active" }, unique: true, name: "IX_CRPA_Rep_Pgm");
        }
        
        public override void Down()
        {
            // Rollback fails while duplicates that differ only in Active remain.
            DropIndex("dbo.CustomReportProgramAssocs", "IX_CRPA_Rep_Pgm");
            DropIndex("dbo.CustomReports", "IX_CR_ShortName");
            CreateIndex("dbo.CustomReportProgramAssocs", new[] { "CustomReportId", "ZENDALIXProgramId" }, unique: true, name: "IX_CRPA_Rep_Pgm");
            CreateIndex("dbo.CustomReports", "ShortName", unique: true, name: "IX_CR_ShortName");
        }
    }
}
