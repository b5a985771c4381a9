/*
 * Removes the ZENDALIXApplicationId column from dbo.TabPropValues, and Down puts it back with its
 * index and foreign key.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class TabPropertiesModified : DbMigration
    {
        public override void Up()
        {
            // The foreign key is dropped first and the index second, since the column cannot be
            // dropped while either still depends on it.
            DropForeignKey("dbo.TabPropValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.TabPropValues", new[] { "ZENDALIXApplicationId" });
            DropColumn("dbo.TabPropValues", "ZENDALIXApplicationId");
        }
        
        public override void Down()
        {
            // Down runs in the reverse order: the column first, then its index, then the foreign
            // key that needs both.
            AddColumn("dbo.TabPropValues", "ZENDALIXApplicationId", c => c.Int(nullable: false));
            CreateIndex("dbo.TabPropValues", "ZENDALIXApplicationId");
            AddForeignKey("dbo.TabPropValues", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId");
        }
    }
}
