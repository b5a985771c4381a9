/*
 * Migration adding seven nullable string columns to ReportsMaster, including date and cost fields
 * stored as text; Down drops the same seven in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateReportsMaster1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ReportsMaster", "SiteDescription", c => c.String());
            AddColumn("dbo.ReportsMaster", "AcreageUOM", c => c.String());
            AddColumn("dbo.ReportsMaster", "Ownership", c => c.String());
            // TotalProjectCost is text, so the database neither checks nor sums it as a number.
            AddColumn("dbo.ReportsMaster", "TotalProjectCost", c => c.String());
            AddColumn("dbo.ReportsMaster", "UseOfFunds", c => c.String());
            // Both date fields are strings, so the database does no date checks or date ordering
            // on them.
            AddColumn("dbo.ReportsMaster", "ApplicationReceivedDate", c => c.String());
            AddColumn("dbo.ReportsMaster", "StatusDate", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping these columns discards any data written to them after Up ran.
            DropColumn("dbo.ReportsMaster", "StatusDate");
            DropColumn("dbo.ReportsMaster", "ApplicationReceivedDate");
            DropColumn("dbo.ReportsMaster", "UseOfFunds");
            DropColumn("dbo.ReportsMaster", "TotalProjectCost");
            DropColumn("dbo.ReportsMaster", "Ownership");
            DropColumn("dbo.ReportsMaster", "AcreageUOM");
            DropColumn("dbo.ReportsMaster", "SiteDescription");
        }
    }
}
