namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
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
