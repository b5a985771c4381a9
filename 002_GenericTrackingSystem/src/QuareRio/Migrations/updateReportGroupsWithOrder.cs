/*
 * Adds a filter condition, a display order and an optional program link to
 * dbo.CustomReportFilterGrpRptAssocs, and drops the program foreign key from
 * dbo.CustomReportProgramAssocs; Down reverses all of it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updateReportGroupsWithOrder : DbMigration
    {
        public override void Up()
        {
            // Only the constraint goes; the ZENDALIXProgramId column and its data stay.
            DropForeignKey("dbo.CustomReportProgramAssocs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            AddColumn("dbo.CustomReportFilterGrpRptAssocs", "FilterCondition", c => c.String());
            // Existing rows get 0, since EF gives a non-nullable added column a default, so they
            // share one order.
            AddColumn("dbo.CustomReportFilterGrpRptAssocs", "DisplayOrder", c => c.Int(nullable: false));
            AddColumn("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId", c => c.Int());
            CreateIndex("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId");
            AddForeignKey("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            // The key and index are dropped before the column they use; DisplayOrder and
            // FilterCondition values are lost.
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "ZENDALIXProgram_ZENDALIXProgramId" });
            DropColumn("dbo.CustomReportFilterGrpRptAssocs", "ZENDALIXProgram_ZENDALIXProgramId");
            DropColumn("dbo.CustomReportFilterGrpRptAssocs", "DisplayOrder");
            DropColumn("dbo.CustomReportFilterGrpRptAssocs", "FilterCondition");
            // Re-adding this key fails if rows added while it was absent hold program ids missing
            // from dbo.ZENDALIXProgram.
            AddForeignKey("dbo.CustomReportProgramAssocs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
    }
}
