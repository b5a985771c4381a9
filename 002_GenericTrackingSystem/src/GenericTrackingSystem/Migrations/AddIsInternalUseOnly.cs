/*
 * Adds a required boolean IsInternalUseOnly column to the PropFormats table, and Down drops it
 * again on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsInternalUseOnly : DbMigration
    {
        public override void Up()
        {
            // The false default fills existing rows, which a non-nullable column needs.
            AddColumn("dbo.PropFormats", "IsInternalUseOnly", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropFormats", "IsInternalUseOnly");
        }
    }
}
