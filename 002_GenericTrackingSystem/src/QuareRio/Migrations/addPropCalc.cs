/*
 * Creates dbo.PropCalcs, where each row stores a formula string at a row and column position. Each
 * row is linked to one dbo.ZENDALIXProgram row and one dbo.Prop row. Down drops the table.
 */
using System;
using System.Data.Entity.Migrations;

namespace QuareRio.Migrations
{
    public partial class addPropCalc : DbMigration
    {
        public override void Up()
        {
            // Neither foreign key cascades. Deleting a program or prop that is still referenced
            // here is rejected by the database instead of removing these rows, unlike dbo.Error's
            // cascade on its person.
            CreateTable(
                "dbo.PropCalcs",
                c => new
                    {
                        PropCalcId = c.Int(nullable: false, identity: true),
                        formula = c.String(),
                        row = c.Int(nullable: false),
                        column = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropCalcId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.PropId)
                .Index(t => t.ZENDALIXProgramId);
            
        }
        
        public override void Down()
        {
            // Constraints and indexes are dropped before the table, reversing Up.
            DropForeignKey("dbo.PropCalcs", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropCalcs", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PropCalcs", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PropCalcs", new[] { "PropId" });
            DropTable("dbo.PropCalcs");
        }
    }
}
