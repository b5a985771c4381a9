/*
 * Replaces the calculated-column table with an EndDate column on data grid rows. Up strips the
 * table's two foreign keys and two indexes before dropping it. Down recreates the table, removes
 * EndDate, and then restores the indexes and keys.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removeDataGridPropCalc : DbMigration
    {
        public override void Up()
        {
            // Both keys are dropped before the indexes, and the indexes before the table they are
            // defined on.
            DropForeignKey("dbo.DataGridCalcColumns", "DataGridHdrId", "dbo.DataGridHdr");
            DropForeignKey("dbo.DataGridCalcColumns", "PropId", "dbo.Prop");
            DropIndex("dbo.DataGridCalcColumns", new[] { "PropId" });
            DropIndex("dbo.DataGridCalcColumns", new[] { "DataGridHdrId" });
            // The new column is nullable, so existing rows get null and no default is needed.
            AddColumn("dbo.DataGridRows", "EndDate", c => c.DateTime());
            DropTable("dbo.DataGridCalcColumns");
        }
        
        public override void Down()
        {
            // Only the structure comes back; rows removed by Up are not restored.
            CreateTable(
                "dbo.DataGridCalcColumns",
                c => new
                    {
                        DataGridCalcColumnId = c.Int(nullable: false, identity: true),
                        DataGridHdrId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        ColPosition = c.Int(nullable: false),
                        EndDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.DataGridCalcColumnId);
            
            DropColumn("dbo.DataGridRows", "EndDate");
            CreateIndex("dbo.DataGridCalcColumns", "DataGridHdrId");
            CreateIndex("dbo.DataGridCalcColumns", "PropId");
            AddForeignKey("dbo.DataGridCalcColumns", "PropId", "dbo.Prop", "PropId");
            AddForeignKey("dbo.DataGridCalcColumns", "DataGridHdrId", "dbo.DataGridHdr", "DataGridHdrId");
        }
    }
}
