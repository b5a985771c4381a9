/*
 * Links TabProps rows to Tabs through TabId by indexing that column and adding a foreign key, and
 * Down removes both.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddTabPropListToTab : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.TabProps", "TabId");
            AddForeignKey("dbo.TabProps", "TabId", "dbo.Tabs", "TabId");
        }
        
        public override void Down()
        {
            // The foreign key is dropped before the index it rests on, reversing the order used in
            // Up.
            DropForeignKey("dbo.TabProps", "TabId", "dbo.Tabs");
            DropIndex("dbo.TabProps", new[] { "TabId" });
        }
    }
}
