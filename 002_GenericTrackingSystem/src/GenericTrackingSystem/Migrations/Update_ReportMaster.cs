/*
 * Adds a nullable GrantExpirationDate column to dbo.ReportsMaster, stored as a string of at most
 * 50 characters rather than a date type.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Update_ReportMaster : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ReportsMaster", "GrantExpirationDate", c => c.String(maxLength: 50));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ReportsMaster", "GrantExpirationDate");
        }
    }
}
