/*
 * Replaces the unique IX_CRO_ReportId index on CustomReportOptions.CustomReportId with a
 * non-unique default-named index and adds a nullable OriginalCustomReportId column; Down undoes
 * these steps in mirrored order.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class updateCustomReportOption : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.CustomReportOptions", "IX_CRO_ReportId");
            AddColumn("dbo.CustomReportOptions", "OriginalCustomReportId", c => c.Int());
            CreateIndex("dbo.CustomReportOptions", "CustomReportId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.CustomReportOptions", new[] { "CustomReportId" });
            DropColumn("dbo.CustomReportOptions", "OriginalCustomReportId");
            // Restoring uniqueness fails if rows sharing a CustomReportId were added after Up.
            CreateIndex("dbo.CustomReportOptions", "CustomReportId", unique: true, name: "IX_CRO_ReportId");
        }
    }
}
