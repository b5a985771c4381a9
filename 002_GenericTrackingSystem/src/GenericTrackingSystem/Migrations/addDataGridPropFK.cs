/*
 * Links data grid rows to properties: Up indexes PropId and then adds the foreign key, and Down
 * removes the two in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addDataGridPropFK : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.DataGridRows", "PropId");
            // Every existing PropId value must already exist in Prop, or adding this constraint
            // fails.
            AddForeignKey("dbo.DataGridRows", "PropId", "dbo.Prop", "PropId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridRows", "PropId", "dbo.Prop");
            DropIndex("dbo.DataGridRows", new[] { "PropId" });
        }
    }
}
