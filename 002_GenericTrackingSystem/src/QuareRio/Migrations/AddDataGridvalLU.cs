/*
 * Creates the DataGridValueLUs table, whose columns include an integer DBValue, DataGridHdrRowId
 * and PropId.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridvalLU : DbMigration
    {
        public override void Up()
        {
            // Only the identity column DataGridValueLUId is constrained, as primary key; this
            // table declares no foreign keys or indexes.
            CreateTable(
                "dbo.DataGridValueLUs",
                c => new
                    {
                        DataGridValueLUId = c.Int(nullable: false, identity: true),
                        DBValue = c.Int(nullable: false),
                        DataGridHdrRowId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        ModDt = c.Int(nullable: false),
                        ModUser = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridValueLUId);
            
        }
        
        public override void Down()
        {
            // With no foreign keys or indexes to remove, dropping the table is enough to reverse
            // Up.
            DropTable("dbo.DataGridValueLUs");
        }
    }
}
