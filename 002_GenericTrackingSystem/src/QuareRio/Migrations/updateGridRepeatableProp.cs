/*
 * Makes GridRepeatableProp.PropId required in Up and nullable again in Down, each dropping the
 * column's foreign key and index, altering it, then recreating both.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class updateGridRepeatableProp : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.GridRepeatableProp", "PropId", "dbo.Prop");
            DropIndex("dbo.GridRepeatableProp", new[] { "PropId" });
            // The key and index must be gone before this alter; existing null PropId rows make it
            // fail.
            AlterColumn("dbo.GridRepeatableProp", "PropId", c => c.Int(nullable: false));
            CreateIndex("dbo.GridRepeatableProp", "PropId");
            AddForeignKey("dbo.GridRepeatableProp", "PropId", "dbo.Prop", "PropId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.GridRepeatableProp", "PropId", "dbo.Prop");
            DropIndex("dbo.GridRepeatableProp", new[] { "PropId" });
            // Int() with no arguments leaves the column nullable.
            AlterColumn("dbo.GridRepeatableProp", "PropId", c => c.Int());
            CreateIndex("dbo.GridRepeatableProp", "PropId");
            AddForeignKey("dbo.GridRepeatableProp", "PropId", "dbo.Prop", "PropId");
        }
    }
}
