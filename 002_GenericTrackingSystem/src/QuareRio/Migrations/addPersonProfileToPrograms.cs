/*
 * Moves the link on dbo.PersonPrograms from dbo.Person to dbo.PersonProfile. Up replaces the
 * PersonId key, index and column with PersonProfileId ones, and Down rebuilds the PersonId link.
 * No values are copied between the two columns in either direction.
 */
using System.Data.Entity.Migrations;

namespace QuareRio.Migrations
{
    public partial class addPersonProfileToPrograms : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index are removed first because the column they cover is dropped
            // last.
            DropForeignKey("dbo.PersonPrograms", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonPrograms", new[] { "PersonId" });
            AddColumn("dbo.PersonPrograms", "PersonProfileId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonPrograms", "PersonProfileId");
            // With cascade delete, removing a PersonProfile also removes its PersonPrograms rows.
            AddForeignKey("dbo.PersonPrograms", "PersonProfileId", "dbo.PersonProfile", "PersonProfileId", cascadeDelete: true);
            DropColumn("dbo.PersonPrograms", "PersonId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PersonPrograms", "PersonId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PersonPrograms", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.PersonPrograms", new[] { "PersonProfileId" });
            DropColumn("dbo.PersonPrograms", "PersonProfileId");
            CreateIndex("dbo.PersonPrograms", "PersonId");
            AddForeignKey("dbo.PersonPrograms", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
