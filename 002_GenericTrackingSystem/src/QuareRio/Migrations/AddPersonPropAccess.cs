/*
 * Creates the PersonProps table, giving each row a person, a section and an access level from
 * PersonPropAccesses, all as required foreign keys. Up builds the table and Down removes its keys,
 * then its indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonPropAccess : DbMigration
    {
        public override void Up()
        {
            // PersonPropAccesses must already exist for its foreign key. The migration that
            // creates it has an earlier Id, so EF applies it first. Each key column is indexed.
            CreateTable(
                "dbo.PersonProps",
                c => new
                    {
                        PersonPropId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        PersonPropAccessId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonPropId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .ForeignKey("dbo.PersonPropAccesses", t => t.PersonPropAccessId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .Index(t => t.PersonId)
                .Index(t => t.SectionId)
                .Index(t => t.PersonPropAccessId);
            
        }
        
        /// <summary>
        /// On rollback this runs before the PersonPropAccesses migration's Down, so the referencing
        /// table is gone before its target table is dropped.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.PersonProps", "SectionId", "dbo.Section");
            DropForeignKey("dbo.PersonProps", "PersonPropAccessId", "dbo.PersonPropAccesses");
            DropForeignKey("dbo.PersonProps", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonProps", new[] { "PersonPropAccessId" });
            DropIndex("dbo.PersonProps", new[] { "SectionId" });
            DropIndex("dbo.PersonProps", new[] { "PersonId" });
            DropTable("dbo.PersonProps");
        }
    }
}
