/*
 * Drops the dbo.HTMLProps and dbo.HTMLPropElements tables with their foreign keys and indexes, and
 * rebuilds their schema on rollback. Up removes the constraints first, then the indexes, and drops
 * HTMLPropElements before HTMLProps, because the child table's HTMLPropId key references the
 * parent. Down creates both tables with their primary keys before it adds the indexes and foreign
 * keys, so each referenced table already exists when its constraint is added.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemoveHTMLelements : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.HTMLProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.HTMLPropElements", "HTMLPropId", "dbo.HTMLProps");
            DropForeignKey("dbo.HTMLPropElements", "PropId", "dbo.Prop");
            DropIndex("dbo.HTMLPropElements", new[] { "HTMLPropId" });
            DropIndex("dbo.HTMLPropElements", new[] { "PropId" });
            DropIndex("dbo.HTMLProps", new[] { "PropId" });
            DropTable("dbo.HTMLPropElements");
            DropTable("dbo.HTMLProps");
        }
        
        public override void Down()
        {
            // Only the schema comes back, so the recreated tables start empty.
            CreateTable(
                "dbo.HTMLProps",
                c => new
                    {
                        HTMLPropId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLPropId);
            
            CreateTable(
                "dbo.HTMLPropElements",
                c => new
                    {
                        HTMLPropElementId = c.Int(nullable: false, identity: true),
                        HTMLPropId = c.Int(nullable: false),
                        HTMLTag = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        HTMLProperty = c.String(),
                        HTMLText = c.String(),
                        AccessibilityTagOpen = c.Boolean(nullable: false),
                        AccessibilityTagClose = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLPropElementId);
            
            CreateIndex("dbo.HTMLProps", "PropId");
            CreateIndex("dbo.HTMLPropElements", "PropId");
            CreateIndex("dbo.HTMLPropElements", "HTMLPropId");
            // With cascadeDelete, deleting a Prop row also deletes its HTMLProps and
            // HTMLPropElements rows, and deleting an HTMLProps row deletes its elements.
            AddForeignKey("dbo.HTMLPropElements", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.HTMLPropElements", "HTMLPropId", "dbo.HTMLProps", "HTMLPropId", cascadeDelete: true);
            AddForeignKey("dbo.HTMLProps", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
        }
    }
}
