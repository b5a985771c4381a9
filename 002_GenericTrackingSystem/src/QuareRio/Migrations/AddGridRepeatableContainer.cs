/*
 * Replaces the GridRepeatableSection link table with GridRepeatableContainerProperties, which ties
 * a GridRepeatable to a Prop and carries a nullable Collapse value. Up strips the old table's
 * foreign keys and indexes, builds the new table, then drops the old one. Down reverses this: it
 * recreates the old table, removes the new one, and only then restores the old indexes and keys.
 * Neither direction copies rows between the two tables.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddGridRepeatableContainer : DbMigration
    {
        public override void Up()
        {
            // The old table's keys and indexes go first so that the DropTable at the end of Up can
            // succeed.
            DropForeignKey("dbo.GridRepeatableSection", "GridRepeatableId", "dbo.GridRepeatable");
            DropForeignKey("dbo.GridRepeatableSection", "SectionId", "dbo.Section");
            DropIndex("dbo.GridRepeatableSection", "IX_GridRepeatable");
            DropIndex("dbo.GridRepeatableSection", new[] { "SectionId" });
            // The unique index on GridRepeatableId allows at most one container property row per
            // GridRepeatable. Deleting a GridRepeatable cascades to its row. A Prop that is still
            // referenced cannot be deleted, because that key has no cascade.
            CreateTable(
                "dbo.GridRepeatableContainerProperties",
                c => new
                    {
                        GridRepeatableContainerPropertyId = c.Int(nullable: false, identity: true),
                        GridRepeatableId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        Collapse = c.Int(),
                    })
                .PrimaryKey(t => t.GridRepeatableContainerPropertyId)
                .ForeignKey("dbo.GridRepeatable", t => t.GridRepeatableId, cascadeDelete: true)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.GridRepeatableId, name: "IX_GridRepeatable", unique: true)
                .Index(t => t.PropId);
            
            DropTable("dbo.GridRepeatableSection");
        }
        
        public override void Down()
        {
            // The old table is rebuilt here with only its primary key. Its indexes and foreign
            // keys are added at the end, after the new table is gone.
            CreateTable(
                "dbo.GridRepeatableSection",
                c => new
                    {
                        GridRepeatableSectionId = c.Int(nullable: false, identity: true),
                        GridRepeatableId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                        DataGridXOffset = c.Int(nullable: false),
                        DataGridYOffset = c.Int(nullable: false),
                        Collapse = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.GridRepeatableSectionId);
            
            DropForeignKey("dbo.GridRepeatableContainerProperties", "PropId", "dbo.Prop");
            DropForeignKey("dbo.GridRepeatableContainerProperties", "GridRepeatableId", "dbo.GridRepeatable");
            DropIndex("dbo.GridRepeatableContainerProperties", new[] { "PropId" });
            DropIndex("dbo.GridRepeatableContainerProperties", "IX_GridRepeatable");
            DropTable("dbo.GridRepeatableContainerProperties");
            CreateIndex("dbo.GridRepeatableSection", "SectionId");
            CreateIndex("dbo.GridRepeatableSection", "GridRepeatableId", unique: true, name: "IX_GridRepeatable");
            AddForeignKey("dbo.GridRepeatableSection", "SectionId", "dbo.Section", "SectionId");
            AddForeignKey("dbo.GridRepeatableSection", "GridRepeatableId", "dbo.GridRepeatable", "GridRepeatableId", cascadeDelete: true);
        }
    }
}
