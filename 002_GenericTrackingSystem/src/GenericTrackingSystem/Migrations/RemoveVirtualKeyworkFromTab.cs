/*
 * Removes the ZENDALIXApplicationId column from dbo.TabPropValues and makes
 * dbo.TabProps.IconClassId nullable; Down restores both.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveVirtualKeyworkFromTab : DbMigration
    {
        public override void Up()
        {
            // The foreign key and the index both depend on the column, so they are removed before
            // DropColumn, and the column's values are lost.
            DropForeignKey("dbo.TabPropValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.TabProps", new[] { "IconClassId" });
            DropIndex("dbo.TabPropValues", new[] { "ZENDALIXApplicationId" });
            DropColumn("dbo.TabPropValues", "ZENDALIXApplicationId");
            // IconClassId keeps the same order used for any type change: drop the index, alter the
            // column, create the index again.
            AlterColumn("dbo.TabProps", "IconClassId", c => c.Int());
            CreateIndex("dbo.TabProps", "IconClassId");
        }
        
        public override void Down()
        {
            // Down rebuilds the column first, then its index, and adds the foreign key last, once
            // both exist.
            AddColumn("dbo.TabPropValues", "ZENDALIXApplicationId", c => c.Int(nullable: false));
            DropIndex("dbo.TabProps", new[] { "IconClassId" });
            AlterColumn("dbo.TabProps", "IconClassId", c => c.Int(nullable: false));
            CreateIndex("dbo.TabPropValues", "ZENDALIXApplicationId");
            CreateIndex("dbo.TabProps", "IconClassId");
            AddForeignKey("dbo.TabPropValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId");
        }
    }
}
