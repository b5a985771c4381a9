/*
 * Removes the header-row link from data grid values: Up drops the foreign key, then the index,
 * then the column, and Down rebuilds them in the reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removeDataGridHdrRowIdFromDataGridValues : DbMigration
    {
        public override void Up()
        {
            // The constraint and the index depend on the column, so they are dropped first;
            // otherwise DropColumn fails.
            DropForeignKey("dbo.DataGridValues", "DataGridHdrRowId", "dbo.DataGridHdrRows");
            DropIndex("dbo.DataGridValues", new[] { "DataGridHdrRowId" });
            DropColumn("dbo.DataGridValues", "DataGridHdrRowId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.DataGridValues", "DataGridHdrRowId", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridValues", "DataGridHdrRowId");
            AddForeignKey("dbo.DataGridValues", "DataGridHdrRowId", "dbo.DataGridHdrRows", "DataGridHdrRowId");
        }
    }
}
