/*
 * Adds a nullable, unbounded SettingsJson string column to dbo.CustomReports; Down drops it
 * together with any settings already stored.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateCustomReports_AddSettingsJson : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.CustomReports", "SettingsJson", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.CustomReports", "SettingsJson");
        }
    }
}
