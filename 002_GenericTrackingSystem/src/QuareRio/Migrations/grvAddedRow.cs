/*
 * Adds a required Row column to GridRepeatableValue and widens the unique IX_GridPropAndProp index
 * to include it.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class grvAddedRow : DbMigration
    {
        public override void Up()
        {
            // The index is dropped first so that it can be recreated under the same name with the
            // extra column.
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            AddColumn("dbo.GridRepeatableValue", "Row", c => c.Int(nullable: false));
            // For example, Row 0 and Row 1 can both exist for the same property, prop and
            // application, but two values with Row 1 cannot.
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId", "ZENDALIXApplicationId", "Row" }, unique: true, name: "IX_GridPropAndProp");
        }
        
        public override void Down()
        {
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            DropColumn("dbo.GridRepeatableValue", "Row");
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId", "ZENDALIXApplicationId" }, unique: true, name: "IX_GridPropAndProp");
        }
    }
}
