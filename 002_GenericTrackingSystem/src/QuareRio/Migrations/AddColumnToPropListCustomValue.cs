/*
 * Adds a required GlobalListItem flag column to PropListCustomValues, and Down removes it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnToPropListCustomValue : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropListCustomValues", "GlobalListItem", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Dropping the column discards every stored flag value.
            DropColumn("dbo.PropListCustomValues", "GlobalListItem");
        }
    }
}
