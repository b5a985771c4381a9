/*
 * Creates the PersonProgramPrivilegeValues table, which links a person, a ZENDALIX program and a
 * privilege row, each as a required foreign key. EF runs Up when the database moves forward past
 * this migration and Down when it rolls back. Down removes Up's foreign keys and indexes in
 * reverse order, then drops the table.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonProgramPrivilegeValue : DbMigration
    {
        public override void Up()
        {
            // Each foreign key is declared without cascade delete, so a Person, program or
            // privilege row cannot be deleted while a value row still points at it. Each key
            // column also gets its own index.
            CreateTable(
                "dbo.PersonProgramPrivilegeValues",
                c => new
                    {
                        PersonProgramPrivilegeValueId = c.Int(nullable: false, identity: true),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                        PersonProgramPrivilegeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonProgramPrivilegeValueId)
                .ForeignKey("dbo.ZENDALIXProgram", t => t.ZENDALIXProgramId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .ForeignKey("dbo.PersonProgramPrivileges", t => t.PersonProgramPrivilegeId)
                .Index(t => t.PersonProgramPrivilegeId)
                .Index(t => t.PersonId)
                .Index(t => t.ZENDALIXProgramId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges");
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "PersonId" });
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "PersonProgramPrivilegeId" });
            DropTable("dbo.PersonProgramPrivilegeValues");
        }
    }
}
