/*
 * Moves dbo.DataGridHdrItems onto a required DataGridHdrId key to dbo.DataGridHdr: Up renames the
 * nullable DataGridHdr_DataGridHdrId column, makes it non-nullable, re-indexes it, adds a
 * cascading key and drops DatGridHdrId, while Down reverses each step.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnDataGridHdrItem : DbMigration
    {
        public override void Up()
        {
            // The key and index go first, since the column cannot be renamed or altered while they
            // reference it.
            DropForeignKey("dbo.DataGridHdrItems", "DataGridHdr_DataGridHdrId", "dbo.DataGridHdr");
            DropIndex("dbo.DataGridHdrItems", new[] { "DataGridHdr_DataGridHdrId" });
            RenameColumn(table: "dbo.DataGridHdrItems", name: "DataGridHdr_DataGridHdrId", newName: "DataGridHdrId");
            // A null in any row stops this step.
            AlterColumn("dbo.DataGridHdrItems", "DataGridHdrId", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridHdrItems", "DataGridHdrId");
            // Deleting a header now deletes its items; Down re-creates this key without cascading.
            AddForeignKey("dbo.DataGridHdrItems", "DataGridHdrId", "dbo.DataGridHdr", "DataGridHdrId", cascadeDelete: true);
            DropColumn("dbo.DataGridHdrItems", "DatGridHdrId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.DataGridHdrItems", "DatGridHdrId", c => c.Int(nullable: false));
            DropForeignKey("dbo.DataGridHdrItems", "DataGridHdrId", "dbo.DataGridHdr");
            DropIndex("dbo.DataGridHdrItems", new[] { "DataGridHdrId" });
            AlterColumn("dbo.DataGridHdrItems", "DataGridHdrId", c => c.Int());
            RenameColumn(table: "dbo.DataGridHdrItems", name: "DataGridHdrId", newName: "DataGridHdr_DataGridHdrId");
            CreateIndex("dbo.DataGridHdrItems", "DataGridHdr_DataGridHdrId");
            AddForeignKey("dbo.DataGridHdrItems", "DataGridHdr_DataGridHdrId", "dbo.DataGridHdr", "DataGridHdrId");
        }
    }
}
