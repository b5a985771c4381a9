/*
 * Adds a string ColumnHeaderName column to GridRepeatableProp on Up and drops it on Down, so
 * rolling back discards any values stored in it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedColGridRepeatableProp : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatableProp", "ColumnHeaderName", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.GridRepeatableProp", "ColumnHeaderName");
        }
    }
}
