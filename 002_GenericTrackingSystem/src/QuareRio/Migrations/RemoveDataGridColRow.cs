/*
 * Drops dbo.DataGridColRows; Down rebuilds it with the same four integer columns and identity key
 * that AddDataGridColRows creates.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveDataGridColRow : DbMigration
    {
        public override void Up()
        {
            DropTable("dbo.DataGridColRows");
        }
        
        public override void Down()
        {
            // Re-creating the table restores its shape only, so rows deleted by Up do not come
            // back.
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
    }
}
