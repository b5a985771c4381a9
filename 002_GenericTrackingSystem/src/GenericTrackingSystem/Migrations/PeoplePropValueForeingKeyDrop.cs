/*
 * Up removes the foreign key from dbo.PeoplePropValues.PropValueId to dbo.PropValues and its index
 * on that column, and Down restores both.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class PeoplePropValueForeingKeyDrop : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.PeoplePropValues", "PropValueId", "dbo.PropValues");
            DropIndex("dbo.PeoplePropValues", new[] { "PropValueId" });
        }
        
        public override void Down()
        {
            // Down runs Up's two steps in reverse order.
            CreateIndex("dbo.PeoplePropValues", "PropValueId");
            AddForeignKey("dbo.PeoplePropValues", "PropValueId", "dbo.PropValues", "PropValueId");
        }
    }
}
