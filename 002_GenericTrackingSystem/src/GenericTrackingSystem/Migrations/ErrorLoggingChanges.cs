/*
 * Extends dbo.Error with six nullable string columns for log details and makes CreatedById
 * optional, so errors can be stored without a creating user; Down reverses both.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ErrorLoggingChanges : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Error", "Level", c => c.String());
            AddColumn("dbo.Error", "Message", c => c.String());
            AddColumn("dbo.Error", "StackTrace", c => c.String());
            AddColumn("dbo.Error", "Exception", c => c.String());
            AddColumn("dbo.Error", "Logger", c => c.String());
            AddColumn("dbo.Error", "Url", c => c.String());
            // Existing values are kept; only the NOT NULL rule on the column is lifted.
            AlterColumn("dbo.Error", "CreatedById", c => c.Int());
        }
        
        public override void Down()
        {
            // Restoring NOT NULL fails if any row has no CreatedById, so such rows must be filled
            // or removed before reverting.
            AlterColumn("dbo.Error", "CreatedById", c => c.Int(nullable: false));
            DropColumn("dbo.Error", "Url");
            DropColumn("dbo.Error", "Logger");
            DropColumn("dbo.Error", "Exception");
            DropColumn("dbo.Error", "StackTrace");
            DropColumn("dbo.Error", "Message");
            DropColumn("dbo.Error", "Level");
        }
    }
}
