/*
 * Creates dbo.PersonProgramAccessValues, which gives each row a Person, a ZENDALIXProgram and one
 * of the dbo.PersonProgramAccesses levels.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addPersonProgramAccessValues : DbMigration
    {
        public override void Up()
        {
            // All three foreign keys are required and indexed. dbo.PersonProgramAccesses must
            // already exist, so this migration has to run after the one that creates that table.
            CreateTable(
                "dbo.PersonProgramAccessValues",
                c => new
                    {
                        PersonProgramAccessValueId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PersonProgramAccessId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonProgramAccessValueId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .ForeignKey("dbo.PersonProgramAccesses", t => t.PersonProgramAccessId)
                .Index(t => t.PersonId)
                .Index(t => t.ZENDALIXProgramId)
                .Index(t => t.PersonProgramAccessId);
            
        }
        
        public override void Down()
        {
            // Down removes all three constraints first, then the indexes, then the table. The
            // table cannot be dropped while its constraints still refer to it.
            DropForeignKey("dbo.PersonProgramAccessValues", "PersonProgramAccessId", "dbo.PersonProgramAccesses");
            DropForeignKey("dbo.PersonProgramAccessValues", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonProgramAccessValues", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            // The index names match the single-column indexes that Up creates, one for each
            // foreign key column.
            DropIndex("dbo.PersonProgramAccessValues", new[] { "PersonProgramAccessId" });
            DropIndex("dbo.PersonProgramAccessValues", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PersonProgramAccessValues", new[] { "PersonId" });
            DropTable("dbo.PersonProgramAccessValues");
        }
    }
}
