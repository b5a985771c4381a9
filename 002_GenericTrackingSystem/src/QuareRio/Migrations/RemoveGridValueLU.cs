/*
 * Drops dbo.DataGridValueLUs; Down re-creates it with an identity key and the non-null integer
 * columns DataGridId, DataGridRowHdrId, DataGridTrackLUId, DataNameLUId and DataValueLUId.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveGridValueLU : DbMigration
    {
        public override void Up()
        {
            // Up deletes the table together with all its rows.
            DropTable("dbo.DataGridValueLUs");
        }
        
        public override void Down()
        {
            // Down restores only the columns and primary key, with no data and no foreign keys.
            CreateTable(
                "dbo.DataGridValueLUs",
                c => new
                    {
                        DataGridValueLUId = c.Int(nullable: false, identity: true),
                        DataGridId = c.Int(nullable: false),
                        DataGridRowHdrId = c.Int(nullable: false),
                        DataGridTrackLUId = c.Int(nullable: false),
                        DataNameLUId = c.Int(nullable: false),
                        DataValueLUId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridValueLUId);
            
        }
    }
}
