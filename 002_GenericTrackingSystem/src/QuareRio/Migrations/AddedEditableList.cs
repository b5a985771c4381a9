/*
 * Adds a non-nullable boolean EditableList column to dbo.Prop. Down drops that column again.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedEditableList : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Prop", "EditableList", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Prop", "EditableList");
        }
    }
}
