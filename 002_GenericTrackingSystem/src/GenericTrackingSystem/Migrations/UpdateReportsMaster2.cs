/*
 * Adds four optional text columns to ReportsMaster after UpdateReportsMaster and removes them
 * again on Down.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateReportsMaster2 : DbMigration
    {
        public override void Up()
        {
            // Like the earlier columns, these are nullable strings, so rows already present
            // receive NULL.
            AddColumn("dbo.ReportsMaster", "OtherPrivateFunds", c => c.String());
            AddColumn("dbo.ReportsMaster", "Recommendations", c => c.String());
            AddColumn("dbo.ReportsMaster", "ProjectDescription", c => c.String());
            AddColumn("dbo.ReportsMaster", "AppStatus", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping discards any values stored in these columns.
            DropColumn("dbo.ReportsMaster", "AppStatus");
            DropColumn("dbo.ReportsMaster", "ProjectDescription");
            DropColumn("dbo.ReportsMaster", "Recommendations");
            DropColumn("dbo.ReportsMaster", "OtherPrivateFunds");
        }
    }
}
