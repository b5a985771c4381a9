/*
 * Drops the DataGridColRowLUs table; Down rebuilds it with the same identity key and required
 * integer columns, including RowNum.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class fix2 : DbMigration
    {
        public override void Up()
        {
            // All rows in DataGridColRowLUs are discarded, and Down cannot bring them back.
            DropTable("dbo.DataGridColRowLUs");
        }
        
        public override void Down()
        {
            // The recreated table starts empty, with DataGridColRowLUID as an identity primary
            // key.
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
        }
    }
}
