/*
 * Adds a required ZENDALIXApplicationId to GridRepeatableValue, with cascade delete from
 * ZENDALIXApplication. It rebuilds the unique IX_GridPropAndProp index over three columns, so each
 * application keeps its own value for a property and prop pair.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class updateGridRepeatableValsNewCol : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            AddColumn("dbo.GridRepeatableValue", "ZENDALIXApplicationId", c => c.Int(nullable: false));
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId", "ZENDALIXApplicationId" }, unique: true, name: "IX_GridPropAndProp");
            AddForeignKey("dbo.GridRepeatableValue", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // The key is dropped before the index and the column. Restoring the two-column unique
            // index fails if two applications saved values for the same pair.
            DropForeignKey("dbo.GridRepeatableValue", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            DropColumn("dbo.GridRepeatableValue", "ZENDALIXApplicationId");
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId" }, unique: true, name: "IX_GridPropAndProp");
        }
    }
}
