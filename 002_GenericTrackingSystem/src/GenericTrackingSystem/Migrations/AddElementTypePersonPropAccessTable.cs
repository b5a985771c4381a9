/*
 * Creates the dbo.ElementTypePersonPropAccesses table, which links rows of dbo.ElementType to rows
 * of dbo.PersonPropAccesses through one identity-keyed row per link. Down undoes Up by removing
 * the keys and indexes and then the table.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddElementTypePersonPropAccessTable : DbMigration
    {
        public override void Up()
        {
            // Both foreign key columns are non-nullable, so every row must point at an existing
            // row on each side; each side gets an index.
            CreateTable(
                "dbo.ElementTypePersonPropAccesses",
                c => new
                    {
                        ElementTypePersonPropAccessId = c.Int(nullable: false, identity: true),
                        ElementTypeId = c.Int(nullable: false),
                        PersonPropAccessId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ElementTypePersonPropAccessId)
                .ForeignKey("dbo.ElementType", t => t.ElementTypeId)
                .ForeignKey("dbo.PersonPropAccesses", t => t.PersonPropAccessId)
                .Index(t => t.ElementTypeId)
                .Index(t => t.PersonPropAccessId);
            
        }
        
        public override void Down()
        {
            // Down mirrors Up in reverse: foreign keys first, then indexes, then the table.
            DropForeignKey("dbo.ElementTypePersonPropAccesses", "PersonPropAccessId", "dbo.PersonPropAccesses");
            DropForeignKey("dbo.ElementTypePersonPropAccesses", "ElementTypeId", "dbo.ElementType");
            DropIndex("dbo.ElementTypePersonPropAccesses", new[] { "PersonPropAccessId" });
            DropIndex("dbo.ElementTypePersonPropAccesses", new[] { "ElementTypeId" });
            DropTable("dbo.ElementTypePersonPropAccesses");
        }
    }
}
