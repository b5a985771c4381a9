/*
 * Creates dbo.DataGridColRows, keyed by an identity DataGridColRowID, linking a grid, header row
 * and column index to a non-null ColPropId; Down drops the table.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColRows : DbMigration
    {
        public override void Up()
        {
            // Up needs dbo.DataGridColRows not to exist yet, as CreateTable does not alter an
            // existing table.
            CreateTable(
                "dbo.DataGridColRows",
                c => new
                    {
                        DataGridColRowID = c.Int(nullable: false, identity: true),
                        DataGridHdrRowId = c.Int(nullable: false),
                        DataGridId = c.Int(nullable: false),
                        ColIndex = c.Int(nullable: false),
                        ColPropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridColRowID);
            
        }
        
        public override void Down()
        {
            // Dropping the table deletes every stored column row.
            DropTable("dbo.DataGridColRows");
        }
    }
}
