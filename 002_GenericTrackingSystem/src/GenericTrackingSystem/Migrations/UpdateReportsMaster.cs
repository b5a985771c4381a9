/*
 * Adds sixteen optional text columns to ReportsMaster on Up and drops them on Down, so migrating
 * down erases whatever those columns held. Its migration Id sorts before UpdateReportsMaster2's,
 * so Entity Framework applies it first and reverts it afterwards.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateReportsMaster : DbMigration
    {
        /// <summary>
        /// Each column is a nullable string with no length limit (nvarchar(max) on SQL Server), so
        /// existing rows get NULL and no default value is needed.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.ReportsMaster", "Equity", c => c.String());
            AddColumn("dbo.ReportsMaster", "OtherPublicFunds", c => c.String());
            AddColumn("dbo.ReportsMaster", "ProjectRevenue", c => c.String());
            AddColumn("dbo.ReportsMaster", "Construction", c => c.String());
            AddColumn("dbo.ReportsMaster", "OtherRelatateCost", c => c.String());
            AddColumn("dbo.ReportsMaster", "Aquisition", c => c.String());
            AddColumn("dbo.ReportsMaster", "ROI", c => c.String());
            // Dates, amounts and ratios such as this one, ROI and Acreage are stored as text, so
            // the database does no type or range check on them.
            AddColumn("dbo.ReportsMaster", "CommencementDate", c => c.String());
            AddColumn("dbo.ReportsMaster", "FormerUse", c => c.String());
            AddColumn("dbo.ReportsMaster", "Reuse", c => c.String());
            AddColumn("dbo.ReportsMaster", "ProjectCompletionDate", c => c.String());
            AddColumn("dbo.ReportsMaster", "Collateral", c => c.String());
            AddColumn("dbo.ReportsMaster", "AsIsAppraisedValue", c => c.String());
            AddColumn("dbo.ReportsMaster", "Acreage", c => c.String());
            AddColumn("dbo.ReportsMaster", "ProjectedAcrePerSqFt", c => c.String());
            AddColumn("dbo.ReportsMaster", "AsCompleted", c => c.String());
        }
        
        public override void Down()
        {
            // The drops run in the reverse order of the adds, and each one removes the column's
            // data with no way to restore it.
            DropColumn("dbo.ReportsMaster", "AsCompleted");
            DropColumn("dbo.ReportsMaster", "ProjectedAcrePerSqFt");
            DropColumn("dbo.ReportsMaster", "Acreage");
            DropColumn("dbo.ReportsMaster", "AsIsAppraisedValue");
            DropColumn("dbo.ReportsMaster", "Collateral");
            DropColumn("dbo.ReportsMaster", "ProjectCompletionDate");
            DropColumn("dbo.ReportsMaster", "Reuse");
            DropColumn("dbo.ReportsMaster", "FormerUse");
            DropColumn("dbo.ReportsMaster", "CommencementDate");
            DropColumn("dbo.ReportsMaster", "ROI");
            DropColumn("dbo.ReportsMaster", "Aquisition");
            DropColumn("dbo.ReportsMaster", "OtherRelatateCost");
            DropColumn("dbo.ReportsMaster", "Construction");
            DropColumn("dbo.ReportsMaster", "ProjectRevenue");
            DropColumn("dbo.ReportsMaster", "OtherPublicFunds");
            DropColumn("dbo.ReportsMaster", "Equity");
        }
    }
}
