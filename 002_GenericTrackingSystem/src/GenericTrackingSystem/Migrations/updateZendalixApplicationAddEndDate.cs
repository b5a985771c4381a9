/*
 * Replaces the IsDeleted flag on the application table with a nullable EndDate. Up adds the new
 * column before dropping the old one, and Down does the reverse.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updateZendalixApplicationAddEndDate : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXApplication", "EndDate", c => c.DateTime());
            DropColumn("dbo.ZENDALIXApplication", "IsDeleted");
        }
        
        public override void Down()
        {
            // Values of IsDeleted dropped in Up are not rebuilt from EndDate.
            AddColumn("dbo.ZENDALIXApplication", "IsDeleted", c => c.Boolean(nullable: false));
            DropColumn("dbo.ZENDALIXApplication", "EndDate");
        }
    }
}
