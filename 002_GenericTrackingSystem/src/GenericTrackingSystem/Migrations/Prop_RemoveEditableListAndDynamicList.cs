/*
 * Drops the EditableList and IsDynamicList flag columns from dbo.Prop.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Prop_RemoveEditableListAndDynamicList : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Prop", "EditableList");
            DropColumn("dbo.Prop", "IsDynamicList");
        }
        
        public override void Down()
        {
            // Both columns return as non-nullable booleans, but Up keeps no copy of them, so
            // earlier values are not restored.
            AddColumn("dbo.Prop", "IsDynamicList", c => c.Boolean(nullable: false));
            AddColumn("dbo.Prop", "EditableList", c => c.Boolean(nullable: false));
        }
    }
}
