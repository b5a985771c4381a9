/*
 * Adds an optional, unbounded, non-Unicode Description column to PropDisplay and removes it on
 * rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDescriptionToPropDisplay : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropDisplay", "Description", c => c.String(unicode: false));
        }
        
        public override void Down()
        {
            // Dropping the column discards any stored descriptions.
            DropColumn("dbo.PropDisplay", "Description");
        }
    }
}
