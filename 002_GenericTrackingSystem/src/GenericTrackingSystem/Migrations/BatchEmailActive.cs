/*
 * Adds a required Active flag to both BatchEmails and BatchEmailPrograms, and Down drops the two
 * columns in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class BatchEmailActive : DbMigration
    {
        public override void Up()
        {
            // The false default fills existing rows, so every batch email and program starts out
            // inactive.
            AddColumn("dbo.BatchEmails", "Active", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.BatchEmailPrograms", "Active", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.BatchEmailPrograms", "Active");
            DropColumn("dbo.BatchEmails", "Active");
        }
    }
}
