/*
 * Moves the layout settings (DivColLen, DivClass, DivStyle, StartRow, EndRow) and the property id
 * from each HTMLProps row onto its HTMLPropElements rows, then removes the layout settings from
 * HTMLProps. Up adds the element columns, copies the values across in one joined UPDATE, links
 * PropId to dbo.Prop, and only then drops the old columns. Down reverses the schema steps without
 * copying any values back.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddHTMLElementsAgain : DbMigration
    {
        public override void Up()
        {
            // These columns are added before the UPDATE below fills them; element rows with no
            // matching HTMLProps row are skipped by the inner join.
            AddColumn("dbo.HTMLPropElements", "PropId", c => c.Int(nullable: false));
            AddColumn("dbo.HTMLPropElements", "DivColLen", c => c.Int(nullable: false));
            AddColumn("dbo.HTMLPropElements", "DivClass", c => c.String());
            AddColumn("dbo.HTMLPropElements", "DivStyle", c => c.String());
            AddColumn("dbo.HTMLPropElements", "StartRow", c => c.Boolean(nullable: false));
            AddColumn("dbo.HTMLPropElements", "EndRow", c => c.Boolean(nullable: false));
            // Existing elements take the property id and layout of their HTMLProps row.
            Sql("UPDATE e SET e.PropId = p.PropId, e.DivColLen = p.DivColLen, e.DivClass = p.DivClass, e.DivStyle = p.DivStyle, e.StartRow = p.StartRow, e.EndRow = p.EndRow FROM dbo.HTMLPropElements e INNER JOIN dbo.HTMLProps p ON p.HTMLPropId = e.HTMLPropId");
            // The index and foreign key come after the copy, so every PropId is already taken from
            // HTMLProps.PropId, which itself references dbo.Prop.
            CreateIndex("dbo.HTMLPropElements", "PropId");
            AddForeignKey("dbo.HTMLPropElements", "PropId", "dbo.Prop", "PropId");
            // The element columns are added and filled above before these are dropped.
            DropColumn("dbo.HTMLProps", "DivColLen");
            DropColumn("dbo.HTMLProps", "DivClass");
            DropColumn("dbo.HTMLProps", "DivStyle");
            DropColumn("dbo.HTMLProps", "StartRow");
            DropColumn("dbo.HTMLProps", "EndRow");
        }
        
        public override void Down()
        {
            AddColumn("dbo.HTMLProps", "EndRow", c => c.Boolean(nullable: false));
            AddColumn("dbo.HTMLProps", "StartRow", c => c.Boolean(nullable: false));
            AddColumn("dbo.HTMLProps", "DivStyle", c => c.String());
            AddColumn("dbo.HTMLProps", "DivClass", c => c.String());
            AddColumn("dbo.HTMLProps", "DivColLen", c => c.Int(nullable: false));
            // The foreign key and index on PropId are removed before the column itself, since SQL
            // Server will not drop a column they still depend on.
            DropForeignKey("dbo.HTMLPropElements", "PropId", "dbo.Prop");
            DropIndex("dbo.HTMLPropElements", new[] { "PropId" });
            DropColumn("dbo.HTMLPropElements", "EndRow");
            DropColumn("dbo.HTMLPropElements", "StartRow");
            DropColumn("dbo.HTMLPropElements", "DivStyle");
            DropColumn("dbo.HTMLPropElements", "DivClass");
            DropColumn("dbo.HTMLPropElements", "DivColLen");
            DropColumn("dbo.HTMLPropElements", "PropId");
        }
    }
}
