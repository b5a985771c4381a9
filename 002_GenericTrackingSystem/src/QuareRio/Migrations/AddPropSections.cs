/*
 * Adds PropSections, a link table joining Prop rows to Section rows, with an index on each foreign
 * key column. Down removes these pieces in reverse.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropSections : DbMigration
    {
        public override void Up()
        {
            // The Prop key column is spelled PropID here, and Down must match that spelling.
            // Neither link cascades, so a Prop or Section still linked cannot be deleted.
            CreateTable(
                "dbo.PropSections",
                c => new
                    {
                        PropSectionId = c.Int(nullable: false, identity: true),
                        PropID = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropSectionId)
                .ForeignKey("dbo.Prop", t => t.PropID, cascadeDelete: false)
                .ForeignKey("dbo.Section", t => t.SectionId, cascadeDelete: false)
                .Index(t => t.PropID)
                .Index(t => t.SectionId);
            
        }
        
        public override void Down()
        {
            // Constraints are dropped first, then indexes, then the table.
            DropForeignKey("dbo.PropSections", "SectionId", "dbo.Section");
            DropForeignKey("dbo.PropSections", "PropID", "dbo.Prop");
            DropIndex("dbo.PropSections", new[] { "SectionId" });
            DropIndex("dbo.PropSections", new[] { "PropID" });
            DropTable("dbo.PropSections");
        }
    }
}
