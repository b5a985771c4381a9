/*
 * Links each UIGroupProps row to a Prop: Up adds a required, indexed PropId foreign key column,
 * and Down removes these in reverse order.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnToUIGroupPropsPropId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.UIGroupProps", "PropId", c => c.Int(nullable: false));
            CreateIndex("dbo.UIGroupProps", "PropId");
            AddForeignKey("dbo.UIGroupProps", "PropId", "dbo.Prop", "PropId");
        }
        
        public override void Down()
        {
            // The constraint and the index must go before the column they depend on.
            DropForeignKey("dbo.UIGroupProps", "PropId", "dbo.Prop");
            DropIndex("dbo.UIGroupProps", new[] { "PropId" });
            DropColumn("dbo.UIGroupProps", "PropId");
        }
    }
}
