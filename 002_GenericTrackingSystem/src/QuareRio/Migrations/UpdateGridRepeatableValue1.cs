/*
 * Makes GridRepeatableProp.GridRepeatableValueId nullable and removes cascade delete from its key,
 * so a prop can exist without a value.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateGridRepeatableValue1 : DbMigration
    {
        public override void Up()
        {
            // The key and index are dropped so AlterColumn can change the column, then recreated.
            DropForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue");
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableValueId" });
            AlterColumn("dbo.GridRepeatableProp", "GridRepeatableValueId", c => c.Int());
            CreateIndex("dbo.GridRepeatableProp", "GridRepeatableValueId");
            // Without cascadeDelete, deleting a value that props still reference is rejected.
            AddForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue", "GridRepeatableValueId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue");
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableValueId" });
            // Down fails if any prop holds a null value id.
            AlterColumn("dbo.GridRepeatableProp", "GridRepeatableValueId", c => c.Int(nullable: false));
            CreateIndex("dbo.GridRepeatableProp", "GridRepeatableValueId");
            AddForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue", "GridRepeatableValueId", cascadeDelete: true);
        }
    }
}
