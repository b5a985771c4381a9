/*
 * Creates dbo.GridRepeatableSection, a link table that pairs a GridRepeatable with a Section and
 * has an optional DisplayOrder. Down removes the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddGridRepeatableSection : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys are non-nullable and each gets its own index. DisplayOrder is
            // nullable and has no uniqueness rule, so a grid can repeat an order value.
            CreateTable(
                "dbo.GridRepeatableSection",
                c => new
                    {
                        GridRepeatableSectionId = c.Int(nullable: false, identity: true),
                        GridRepeatableId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                        DisplayOrder = c.Int(),
                    })
                .PrimaryKey(t => t.GridRepeatableSectionId)
                .ForeignKey("dbo.GridRepeatable", t => t.GridRepeatableId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .Index(t => t.GridRepeatableId)
                .Index(t => t.SectionId);
        }
        
        public override void Down()
        {
            // Keys and indexes go before the table, in reverse order of creation.
            DropForeignKey("dbo.GridRepeatableSection", "SectionId", "dbo.Section");
            DropForeignKey("dbo.GridRepeatableSection", "GridRepeatableId", "dbo.GridRepeatable");
            DropIndex("dbo.GridRepeatableSection", new[] { "SectionId" });
            DropIndex("dbo.GridRepeatableSection", new[] { "GridRepeatableId" });
            DropTable("dbo.GridRepeatableSection");
        }
    }
}
