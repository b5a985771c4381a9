/*
 * Makes dbo.TabProps.IconClassId nullable, and Down makes it required again.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ModifiedTabsProperties : DbMigration
    {
        public override void Up()
        {
            // The index is dropped before the column is altered and rebuilt afterwards, because
            // the column cannot be changed while the index covers it.
            DropIndex("dbo.TabProps", new[] { "IconClassId" });
            AlterColumn("dbo.TabProps", "IconClassId", c => c.Int());
            CreateIndex("dbo.TabProps", "IconClassId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.TabProps", new[] { "IconClassId" });
            // Reverting fails if any row holds NULL in IconClassId.
            AlterColumn("dbo.TabProps", "IconClassId", c => c.Int(nullable: false));
            CreateIndex("dbo.TabProps", "IconClassId");
        }
    }
}
