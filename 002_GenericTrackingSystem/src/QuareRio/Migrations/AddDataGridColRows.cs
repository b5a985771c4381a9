/*
 * Creates dbo.DataGridColRows with an identity key and non-null grid, header row and column index
 * columns; Down drops the table and all its rows.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDataGridColRows : DbMigration
    {
        public override void Up()
        {
            // All four columns are non-nullable integers, and only the key is generated by the
            // database.
            CreateTable(
                "dbo.DataGridColRows",
                c => new
                    {
                        DataGridColRowId = c.Int(nullable: false, identity: true),
                        DataGridHdrRowId = c.Int(nullable: false),
                        DataGridId = c.Int(nullable: false),
                        ColIndex = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridColRowId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.DataGridColRows");
        }
    }
}
