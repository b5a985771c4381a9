/*
 * Replaces the DataGridColRows table with DataGridColRowLUs, which has the same columns plus
 * RowNum and a key named DataGridColRowLUID. Up creates the new table before dropping the old one,
 * and Down does the reverse. No rows are copied between the tables in either direction.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Fix1 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.DataGridColRowLUs",
                c => new
                    {
                        DataGridColRowLUID = c.Int(nullable: false, identity: true),
                        DataGridId = c.Int(nullable: false),
                        DataGridHdrId = c.Int(nullable: false),
                        DataGridRowId = c.Int(nullable: false),
                        ColNum = c.Int(nullable: false),
                        RowNum = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridColRowLUID);
            
            // Any rows in DataGridColRows are lost here, since the new table was created empty.
            DropTable("dbo.DataGridColRows");
        }
        
        public override void Down()
        {
            // The rebuilt table has no RowNum column and starts empty.
            CreateTable(
                "dbo.DataGridColRows",
                c => new
                    {
                        DataGridColRowID = c.Int(nullable: false, identity: true),
                        DataGridId = c.Int(nullable: false),
                        DataGridHdrId = c.Int(nullable: false),
                        DataGridRowId = c.Int(nullable: false),
                        ColNum = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridColRowID);
            
            DropTable("dbo.DataGridColRowLUs");
        }
    }
}
