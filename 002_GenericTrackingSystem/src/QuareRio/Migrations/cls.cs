/*
 * Creates dbo.DataGridHdrRows, holding integer RowKey and RowValue pairs under a dbo.DataGridHdr
 * row; the AddColumnDataGridRow migration later swaps its ShortName for PropId.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class cls : DbMigration
    {
        public override void Up()
        {
            // DataGridHdrId is required and indexed, and cascade delete removes a header's rows
            // along with it.
            CreateTable(
                "dbo.DataGridHdrRows",
                c => new
                    {
                        DataGridHdrRowId = c.Int(nullable: false, identity: true),
                        DataGridHdrId = c.Int(nullable: false),
                        ShortName = c.String(maxLength: 50),
                        RowKey = c.Int(nullable: false),
                        RowValue = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridHdrRowId)
                .ForeignKey("dbo.DataGridHdr", t => t.DataGridHdrId, cascadeDelete: true)
                .Index(t => t.DataGridHdrId);
        }
        
        public override void Down()
        {
            // The foreign key and index are dropped before the table, reversing Up in order.
            DropForeignKey("dbo.DataGridHdrRows", "DataGridHdrId", "dbo.DataGridHdr");
            DropIndex("dbo.DataGridHdrRows", new[] { "DataGridHdrId" });
            DropTable("dbo.DataGridHdrRows");
        }
    }
}
