/*
 * Adds dbo.PersonPrograms, with one row per pairing of a person and a ZENDALIX program, keyed by
 * its own identity column, and Down reverses each step of Up.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonProgramTable : DbMigration
    {
        /// <summary>
        /// Creates the link table between a person and a ZENDALIX program; a person may hold several
        /// rows, since no unique key spans the pair.
        /// </summary>
        public override void Up()
        {
            // The foreign keys are created without cascade delete, the library default, so the
            // database refuses to remove a person or program that still has rows here.
            CreateTable(
                "dbo.PersonPrograms",
                c => new
                    {
                        PersonProgramId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonProgramId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.PersonId)
                .Index(t => t.ZENDALIXProgramId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonPrograms", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonPrograms", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            // Indexes are dropped in the reverse of the order Up created them, so
            // ZENDALIXProgramId goes first because it was indexed second.
            DropIndex("dbo.PersonPrograms", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PersonPrograms", new[] { "PersonId" });
            DropTable("dbo.PersonPrograms");
        }
    }
}
