/*
 * Adds a required integer ColNum column to DataGridRows; Down removes it.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColNumDatagridRow : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.DataGridRows", "ColNum", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Rollback discards all stored ColNum values.
            DropColumn("dbo.DataGridRows", "ColNum");
        }
    }
}
