namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DataGridDeleteFixInitial : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.DataGridCollection", "IX_NameSection");
            DropIndex("dbo.DataGridProps", "IX_Prop");
            AddColumn("dbo.DataGridCalcColumns", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridCollection", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridHdrItems", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridHdr", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridHdrRows", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridProps", "EndDate", c => c.DateTime());
            CreateIndex("dbo.DataGridCalcColumns", "DataGridHdrId");
            CreateIndex("dbo.DataGridCollection", new[] { "ShortName", "SectionId", "EndDate" }, unique: true, name: "IX_NameSection");
            CreateIndex("dbo.DataGridProps", new[] { "PropId", "EndDate" }, unique: true, name: "IX_Prop");
            CreateIndex("dbo.DataGridRows", "DataGridHdrId");
            CreateIndex("dbo.DataGridValues", "DataGridHdrRowId");
            AddForeignKey("dbo.DataGridCalcColumns", "DataGridHdrId", "dbo.DataGridHdr", "DataGridHdrId");
            AddForeignKey("dbo.DataGridRows", "DataGridHdrId", "dbo.DataGridHdr", "DataGridHdrId");
            AddForeignKey("dbo.DataGridValues", "DataGridHdrRowId", "dbo.DataGridHdrRows", "DataGridHdrRowId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridValues", "DataGridHdrRowId", "dbo.DataGridHdrRows");
            DropForeignKey("dbo.DataGridRows", "DataGridHdrId", "dbo.DataGridHdr");
            DropForeignKey("dbo.DataGridCalcColumns", "DataGridHdrId", "dbo.DataGridHdr");
            DropIndex("dbo.DataGridValues", new[] { "DataGridHdrRowId" });
            DropIndex("dbo.DataGridRows", new[] { "DataGridHdrId" });
            DropIndex("dbo.DataGridProps", "IX_Prop");
            DropIndex("dbo.DataGridCollection", "IX_NameSection");
            DropIndex("dbo.DataGridCalcColumns", new[] { "DataGridHdrId" });
            DropColumn("dbo.DataGridProps", "EndDate");
            DropColumn("dbo.DataGridHdrRows", "EndDate");
            DropColumn("dbo.DataGridHdr", "EndDate");
            DropColumn("dbo.DataGridHdrItems", "EndDate");
            DropColumn("dbo.DataGridCollection", "EndDate");
            DropColumn("dbo.DataGridCalcColumns", "EndDate");
            CreateIndex("dbo.DataGridProps", "PropId", unique: true, name: "IX_Prop");
            CreateIndex("dbo.DataGridCollection", new[] { "ShortName", "SectionId" }, unique: true, name: "IX_NameSection");
        }
    }
}
