/*
 * Moves dbo.PersonProgramPrivilegeValues from a dbo.Person link to a dbo.PersonProfile link by
 * adding a PersonProfileId column and removing PersonId. Down reverses the swap. No data is copied
 * between the two columns.
 */
using System.Data.Entity.Migrations;

namespace QuareRio.Migrations
{
    public partial class personprofileprivileges : DbMigration
    {
        public override void Up()
        {
            // The key and index must come off PersonId before that column is dropped at the end of
            // Up.
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "PersonId" });
            AddColumn("dbo.PersonProgramPrivilegeValues", "PersonProfileId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonProgramPrivilegeValues", "PersonProfileId");
            // No cascadeDelete is passed here, so deleting a PersonProfile does not remove its
            // privilege-value rows.
            AddForeignKey("dbo.PersonProgramPrivilegeValues", "PersonProfileId", "dbo.PersonProfile", "PersonProfileId");
            DropColumn("dbo.PersonProgramPrivilegeValues", "PersonId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PersonProgramPrivilegeValues", "PersonId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "PersonProfileId" });
            DropColumn("dbo.PersonProgramPrivilegeValues", "PersonProfileId");
            CreateIndex("dbo.PersonProgramPrivilegeValues", "PersonId");
            // Down restores PersonId with cascade delete, unlike the PersonProfileId key that Up
            // created.
            AddForeignKey("dbo.PersonProgramPrivilegeValues", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
