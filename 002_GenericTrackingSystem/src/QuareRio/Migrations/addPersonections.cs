/*
 * Creates the PersonSections table, which pairs a person with a section. Both are required foreign
 * keys, indexed for lookup. Down reverses this: foreign keys first, then indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addPersonections : DbMigration
    {
        public override void Up()
        {
            // Nothing here stops the same person and section pair from appearing twice. Only
            // PersonSectionId is a key, and the indexes are not unique.
            CreateTable(
                "dbo.PersonSections",
                c => new
                    {
                        PersonSectionId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonSectionId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .Index(t => t.PersonId)
                .Index(t => t.SectionId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonSections", "SectionId", "dbo.Section");
            DropForeignKey("dbo.PersonSections", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonSections", new[] { "SectionId" });
            DropIndex("dbo.PersonSections", new[] { "PersonId" });
            DropTable("dbo.PersonSections");
        }
    }
}
