/*
 * Drops ColPropId from dbo.DataGridHdrRows, the reverse of AddColPropID; Down re-adds it as a
 * nullable int.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveColProp : DbMigration
    {
        public override void Up()
        {
            // Any values in the column are lost.
            DropColumn("dbo.DataGridHdrRows", "ColPropId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.DataGridHdrRows", "ColPropId", c => c.Int());
        }
    }
}
