/*
 * Adds three columns to the Error table in Up; Down drops the same three in reverse order, undoing
 * the change.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ErrorTableAddClientSideErrorColumns : DbMigration
    {
        public override void Up()
        {
            // IsClientError is nullable, while the two int columns below are not.
            AddColumn("dbo.Error", "IsClientError", c => c.Boolean());
            AddColumn("dbo.Error", "LineNumber", c => c.Int(nullable: false));
            AddColumn("dbo.Error", "ColumnNumber", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Error", "ColumnNumber");
            DropColumn("dbo.Error", "LineNumber");
            DropColumn("dbo.Error", "IsClientError");
        }
    }
}
