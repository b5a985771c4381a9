/*
 * Adds a nullable integer ColPropId column to dbo.DataGridHdrRows, and Down removes it again.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColPropID : DbMigration
    {
        public override void Up()
        {
            // c.Int() leaves the column nullable, so existing rows get NULL.
            AddColumn("dbo.DataGridHdrRows", "ColPropId", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.DataGridHdrRows", "ColPropId");
        }
    }
}
