/*
 * Removes the CustomReportId column and its foreign key to dbo.CustomReports from
 * dbo.CustomReportFilterGroups; Down restores all three.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class CustomReportFilterGroupRemoveCustomReportId : DbMigration
    {
        public override void Up()
        {
            // The key and the index go first, because SQL Server will not drop a column they
            // depend on.
            DropForeignKey("dbo.CustomReportFilterGroups", "CustomReportId", "dbo.CustomReports");
            DropIndex("dbo.CustomReportFilterGroups", new[] { "CustomReportId" });
            DropColumn("dbo.CustomReportFilterGroups", "CustomReportId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.CustomReportFilterGroups", "CustomReportId", c => c.Int(nullable: false));
            CreateIndex("dbo.CustomReportFilterGroups", "CustomReportId");
            // The foreign key is added last, after the column and its index exist.
            AddForeignKey("dbo.CustomReportFilterGroups", "CustomReportId", "dbo.CustomReports", "CustomReportId");
        }
    }
}
