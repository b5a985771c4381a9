/*
 * Adds a required Active flag to dbo.ElementClass, and removes it on downgrade.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddGridRepeatableCaption2 : DbMigration
    {
        public override void Up()
        {
            // The default of true fills existing rows, so a non-nullable column can be added to a
            // populated table.
            AddColumn("dbo.ElementClass", "Active", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ElementClass", "Active");
        }
    }
}
