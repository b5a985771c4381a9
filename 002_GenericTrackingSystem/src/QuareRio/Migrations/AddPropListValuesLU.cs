/*
 * Adds PropListValueLUs, a link table pairing one Prop with one PropList per row. Each reference
 * is a foreign key with its own index.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropListValuesLU : DbMigration
    {
        public override void Up()
        {
            // Neither foreign key cascades, so a linked Prop or PropList cannot be deleted. No
            // unique constraint covers the pair, so the same Prop and PropList may be linked more
            // than once.
            CreateTable(
                "dbo.PropListValueLUs",
                c => new
                    {
                        PropListValueLUId = c.Int(nullable: false, identity: true),
                        PropListId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropListValueLUId)
                .ForeignKey("dbo.Prop", t => t.PropId, cascadeDelete: false)
                .ForeignKey("dbo.PropList", t => t.PropListId, cascadeDelete: false)
                .Index(t => t.PropListId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Both constraints are removed before the indexes and the table, reversing the order
            // Up built them.
            DropForeignKey("dbo.PropListValueLUs", "PropListId", "dbo.PropList");
            DropForeignKey("dbo.PropListValueLUs", "PropId", "dbo.Prop");
            DropIndex("dbo.PropListValueLUs", new[] { "PropId" });
            DropIndex("dbo.PropListValueLUs", new[] { "PropListId" });
            DropTable("dbo.PropListValueLUs");
        }
    }
}
