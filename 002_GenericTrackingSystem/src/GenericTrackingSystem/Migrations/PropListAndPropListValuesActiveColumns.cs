/*
 * Adds a required Active flag to PropList and PropListValues, defaulting to true so that existing
 * rows count as active; Down drops both columns in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PropListAndPropListValuesActiveColumns : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropList", "Active", c => c.Boolean(nullable: false, defaultValue: true));
            AddColumn("dbo.PropListValues", "Active", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropListValues", "Active");
            DropColumn("dbo.PropList", "Active");
        }
    }
}
