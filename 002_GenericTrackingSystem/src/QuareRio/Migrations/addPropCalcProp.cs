/*
 * Creates dbo.PropCalcProps, which links a dbo.PropCalcs row to a dbo.Prop row with integer row,
 * column and value positions. Its foreign key needs the table that addPropCalc creates, so that
 * migration must run first.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addPropCalcProp : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys are non-cascading, so a calculation or prop still referenced here
            // cannot be deleted until its link rows are removed.
            CreateTable(
                "dbo.PropCalcProps",
                c => new
                    {
                        PropCalcPropId = c.Int(nullable: false, identity: true),
                        PropCalcId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        RowPos = c.Int(nullable: false),
                        ColumnPos = c.Int(nullable: false),
                        ValuePos = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropCalcPropId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.PropCalcs", t => t.PropCalcId)
                .Index(t => t.PropCalcId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Dropped in reverse of Up.
            DropForeignKey("dbo.PropCalcProps", "PropCalcId", "dbo.PropCalcs");
            DropForeignKey("dbo.PropCalcProps", "PropId", "dbo.Prop");
            DropIndex("dbo.PropCalcProps", new[] { "PropId" });
            DropIndex("dbo.PropCalcProps", new[] { "PropCalcId" });
            DropTable("dbo.PropCalcProps");
        }
    }
}
