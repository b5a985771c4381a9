/*
 * Adds a nullable string GridCaption column to dbo.GridRepeatable on upgrade, and drops it with
 * any stored captions on downgrade.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddGridRepeatableCaption : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatable", "GridCaption", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.GridRepeatable", "GridCaption");
        }
    }
}
