namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class updateGridRepeatableValueUniqueIndex : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId", "ZENDALIXApplicationId", "Row", "EndDate" }, unique: true, name: "IX_GridPropAndProp");
        }
        
        public override void Down()
        {
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId", "ZENDALIXApplicationId", "Row" }, unique: true, name: "IX_GridPropAndProp");
        }
    }
}
