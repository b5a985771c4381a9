/*
 * Adds one required integer column, DataGridHdrRowId, to DataGridValues.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridValueRowId : DbMigration
    {
        public override void Up()
        {
            // The column cannot be null, unlike the optional EndDate column.
            AddColumn("dbo.DataGridValues", "DataGridHdrRowId", c => c.Int(nullable: false));
        }
        
        /// <summary>
        /// Reverting removes only this column, leaving the rest of DataGridValues as it was.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.DataGridValues", "DataGridHdrRowId");
        }
    }
}
