/*
 * Replaces the ShortName text on dbo.DataGridHdrRows with a required, indexed PropId key to
 * dbo.Prop; Down restores ShortName as nullable text and removes PropId.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnDataGridRow : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.DataGridHdrRows", "PropId", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridHdrRows", "PropId");
            // Cascade delete removes a Prop's rows along with it.
            AddForeignKey("dbo.DataGridHdrRows", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            DropColumn("dbo.DataGridHdrRows", "ShortName");
        }
        
        public override void Down()
        {
            // Earlier ShortName values are not restored; the column comes back empty.
            AddColumn("dbo.DataGridHdrRows", "ShortName", c => c.String(maxLength: 50));
            DropForeignKey("dbo.DataGridHdrRows", "PropId", "dbo.Prop");
            DropIndex("dbo.DataGridHdrRows", new[] { "PropId" });
            DropColumn("dbo.DataGridHdrRows", "PropId");
        }
    }
}
