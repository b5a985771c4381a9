/*
 * Removes the HTML element tables, leaving dbo.Prop in place. Up drops keys, then indexes, then
 * tables. Down rebuilds the three tables empty, so no rows come back, in the shape they had after
 * the group migration.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveHTMLProps : DbMigration
    {
        public override void Up()
        {
            // All three foreign keys are removed before any index or table, so no drop below is
            // blocked by a constraint that still points at its table.
            DropForeignKey("dbo.HTMLElementProps", "HTMLElementId", "dbo.HTMLElement");
            DropForeignKey("dbo.HTMLElementProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.HTMLElementGroups", "HTMLElementPropId", "dbo.HTMLElementProps");
            DropIndex("dbo.HTMLElementGroups", new[] { "HTMLElementPropId" });
            DropIndex("dbo.HTMLElementProps", new[] { "HTMLElementId" });
            DropIndex("dbo.HTMLElementProps", new[] { "PropId" });
            // Groups are dropped before the link table they reference, and dbo.HTMLElement goes
            // last, after the link table that pointed at it is gone.
            DropTable("dbo.HTMLElementGroups");
            DropTable("dbo.HTMLElementProps");
            DropTable("dbo.HTMLElement");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.HTMLElement",
                c => new
                    {
                        HTMLElementId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50, unicode: false),
                        Description = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.HTMLElementId);
            
            // The table is recreated without a DisplayOrder column, matching how it stood once
            // that value had moved to dbo.HTMLElementGroups.
            CreateTable(
                "dbo.HTMLElementProps",
                c => new
                    {
                        HTMLElementPropId = c.Int(nullable: false, identity: true),
                        HTMLElementId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLElementPropId);
            
            CreateTable(
                "dbo.HTMLElementGroups",
                c => new
                    {
                        HTMLElementGroupId = c.Int(nullable: false, identity: true),
                        HTMLElementPropId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLElementGroupId);
            
            // Indexes and keys are added only after all three tables exist.
            CreateIndex("dbo.HTMLElementProps", "PropId");
            CreateIndex("dbo.HTMLElementProps", "HTMLElementId");
            CreateIndex("dbo.HTMLElementGroups", "HTMLElementPropId");
            // With cascadeDelete true, deleting a link row also deletes its group rows.
            AddForeignKey("dbo.HTMLElementGroups", "HTMLElementPropId", "dbo.HTMLElementProps", "HTMLElementPropId", cascadeDelete: true);
            // With cascadeDelete true, deleting a Prop or HTMLElement row also deletes its link
            // rows, and through them their groups.
            AddForeignKey("dbo.HTMLElementProps", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.HTMLElementProps", "HTMLElementId", "dbo.HTMLElement", "HTMLElementId", cascadeDelete: true);
        }
    }
}
