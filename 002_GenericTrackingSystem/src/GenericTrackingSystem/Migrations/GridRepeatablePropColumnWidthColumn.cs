/*
 * Migration that adds an optional integer ColumnWidth to GridRepeatableProp. Down drops it along
 * with any stored widths.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class GridRepeatablePropColumnWidthColumn : DbMigration
    {
        public override void Up()
        {
            // Without nullable: false the column allows nulls, so existing rows get null.
            AddColumn("dbo.GridRepeatableProp", "ColumnWidth", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.GridRepeatableProp", "ColumnWidth");
        }
    }
}
