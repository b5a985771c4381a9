/*
 * Reverses the link between dbo.GridRepeatableValue and dbo.GridRepeatableProp: values stop
 * pointing at props, and each prop now points at a value, with cascade delete.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateGridRepeatableValue : DbMigration
    {
        public override void Up()
        {
            // The old key and index are removed first, because the column they depend on is
            // dropped at the end.
            DropForeignKey("dbo.GridRepeatableValue", "GridRepeatablePropId", "dbo.GridRepeatableProp");
            DropIndex("dbo.GridRepeatableValue", new[] { "GridRepeatablePropId" });
            AddColumn("dbo.GridRepeatableProp", "GridRepeatableValueId", c => c.Int(nullable: false));
            CreateIndex("dbo.GridRepeatableProp", "GridRepeatableValueId");
            // With cascadeDelete, deleting a GridRepeatableValue row also deletes the props that
            // reference it.
            AddForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue", "GridRepeatableValueId", cascadeDelete: true);
            DropColumn("dbo.GridRepeatableValue", "GridRepeatablePropId");
        }
        
        public override void Down()
        {
            // Down adds the old column back first and recreates its index and key last; it does
            // not restore the old link data.
            AddColumn("dbo.GridRepeatableValue", "GridRepeatablePropId", c => c.Int(nullable: false));
            DropForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue");
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableValueId" });
            DropColumn("dbo.GridRepeatableProp", "GridRepeatableValueId");
            CreateIndex("dbo.GridRepeatableValue", "GridRepeatablePropId");
            AddForeignKey("dbo.GridRepeatableValue", "GridRepeatablePropId", "dbo.GridRepeatableProp", "GridRepeatablePropId", cascadeDelete: true);
        }
    }
}
