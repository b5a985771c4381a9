/*
 * Drops the nullable program link column from dbo.CustomReportFilterGrpRptAssocs, the one
 * updateReportGroupsWithOrder added, and Down restores it.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removeProgramFromFitlerGrpAssoc : DbMigration
    {
        public override void Up()
        {
            // The foreign key and its index go first, since the column cannot be dropped while
            // they still reference it.
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "ZENDALIXProgram_ZENDALIXProgramId" });
            DropColumn("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            // Down rebuilds in reverse order: column, index, then key; restored rows hold null, so
            // the key re-adds cleanly.
            AddColumn("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId", c => c.Int());
            CreateIndex("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId");
            AddForeignKey("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
    }
}
