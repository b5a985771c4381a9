/*
 * Moves dbo.PersonSections from referencing dbo.Person to referencing dbo.PersonProfile. Up swaps
 * the PersonId key, index and column for PersonProfileId ones, and Down swaps them back. No values
 * are carried over.
 */
using System.Data.Entity.Migrations;

namespace QuareRio.Migrations
{
    public partial class personprofilesections : DbMigration
    {
        public override void Up()
        {
            // PersonId's key and index go first because the column itself is dropped last.
            DropForeignKey("dbo.PersonSections", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonSections", new[] { "PersonId" });
            AddColumn("dbo.PersonSections", "PersonProfileId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonSections", "PersonProfileId");
            // This key has no cascade delete, so PersonSections rows do not follow a deleted
            // PersonProfile.
            AddForeignKey("dbo.PersonSections", "PersonProfileId", "dbo.PersonProfile", "PersonProfileId");
            DropColumn("dbo.PersonSections", "PersonId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PersonSections", "PersonId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PersonSections", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.PersonSections", new[] { "PersonProfileId" });
            DropColumn("dbo.PersonSections", "PersonProfileId");
            CreateIndex("dbo.PersonSections", "PersonId");
            // On rollback, the PersonId key regains cascade delete.
            AddForeignKey("dbo.PersonSections", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
