/*
 * Moves where grid repeatable values are linked. GridRepeatable loses PeopleId and
 * GridRepeatableProp loses GridRepeatableValueId. GridRepeatableValue gains required references to
 * a container property and a Prop. Up drops the old keys and indexes before removing their
 * columns. Down re-adds those columns first so that indexes and keys can be rebuilt on them, but
 * it does not bring back the data they held.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class updateGridRepeatable : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.GridRepeatable", "PeopleId", "dbo.People");
            DropForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue");
            DropIndex("dbo.GridRepeatable", new[] { "PeopleId" });
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableValueId" });
            AddColumn("dbo.GridRepeatableValue", "GridRepeatableContainerPropertyId", c => c.Int(nullable: false));
            AddColumn("dbo.GridRepeatableValue", "PropId", c => c.Int(nullable: false));
            // This unique index allows one value per container property and prop pair. The other
            // migrations here rebuild it with more columns.
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId" }, unique: true, name: "IX_GridPropAndProp");
            AddForeignKey("dbo.GridRepeatableValue", "GridRepeatableContainerPropertyId", "dbo.GridRepeatableContainerProperty", "GridRepeatableContainerPropertyId");
            AddForeignKey("dbo.GridRepeatableValue", "PropId", "dbo.Prop", "PropId");
            DropColumn("dbo.GridRepeatable", "PeopleId");
            DropColumn("dbo.GridRepeatableProp", "GridRepeatableValueId");
        }
        
        public override void Down()
        {
            // The restored columns are nullable, so existing rows receive null instead of needing
            // a value.
            AddColumn("dbo.GridRepeatableProp", "GridRepeatableValueId", c => c.Int());
            AddColumn("dbo.GridRepeatable", "PeopleId", c => c.Int());
            DropForeignKey("dbo.GridRepeatableValue", "PropId", "dbo.Prop");
            DropForeignKey("dbo.GridRepeatableValue", "GridRepeatableContainerPropertyId", "dbo.GridRepeatableContainerProperty");
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            DropColumn("dbo.GridRepeatableValue", "PropId");
            DropColumn("dbo.GridRepeatableValue", "GridRepeatableContainerPropertyId");
            CreateIndex("dbo.GridRepeatableProp", "GridRepeatableValueId");
            CreateIndex("dbo.GridRepeatable", "PeopleId");
            AddForeignKey("dbo.GridRepeatableProp", "GridRepeatableValueId", "dbo.GridRepeatableValue", "GridRepeatableValueId");
            AddForeignKey("dbo.GridRepeatable", "PeopleId", "dbo.People", "PeopleId");
        }
    }
}
