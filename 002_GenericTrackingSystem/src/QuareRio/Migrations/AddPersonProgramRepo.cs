/*
 * Adds dbo.PersonProgramRepoes, which links each dbo.Person row to a dbo.ZENDALIXProgram row under
 * its own identity key, and Down drops the constraints, then the indexes, then the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonProgramRepo : DbMigration
    {
        public override void Up()
        {
            // The database fills in PersonProgramRepoId on insert, and both foreign key columns
            // are non-nullable, so every row must name an existing person and program.
            CreateTable(
                "dbo.PersonProgramRepoes",
                c => new
                    {
                        PersonProgramRepoId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonProgramRepoId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonProgramRepoes", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonProgramRepoes", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PersonProgramRepoes", new[] { "PersonId" });
            DropIndex("dbo.PersonProgramRepoes", new[] { "ZENDALIXProgramId" });
            // Dropping the table also discards any link rows it still holds.
            DropTable("dbo.PersonProgramRepoes");
        }
    }
}
