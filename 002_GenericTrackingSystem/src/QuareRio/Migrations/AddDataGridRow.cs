/*
 * Creates the DataGridRows table with an identity key and required integer grid, row number and
 * description columns; Down drops it.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridRow : DbMigration
    {
        public override void Up()
        {
            // No foreign keys or indexes are declared, so DataGridId is not tied to another table
            // by this migration.
            CreateTable(
                "dbo.DataGridRows",
                c => new
                    {
                        DataGridRowId = c.Int(nullable: false, identity: true),
                        DataGridId = c.Int(nullable: false),
                        RowNum = c.Int(nullable: false),
                        RowDesc = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridRowId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.DataGridRows");
        }
    }
}
