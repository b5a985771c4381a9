/*
 * Moves dbo.PersonProgramAccessValues from referencing dbo.Person to referencing
 * dbo.PersonProfile. Up and Down mirror each other by swapping key, index and column. Data in the
 * dropped column is not moved across.
 */
using System.Data.Entity.Migrations;

namespace QuareRio.Migrations
{
    public partial class changepersonprogramaccess : DbMigration
    {
        public override void Up()
        {
            // The constraint and index on PersonId are removed before PersonId itself, which is
            // dropped only at the end of Up.
            DropForeignKey("dbo.PersonProgramAccessValues", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonProgramAccessValues", new[] { "PersonId" });
            AddColumn("dbo.PersonProgramAccessValues", "PersonProfileId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonProgramAccessValues", "PersonProfileId");
            // Deleting a PersonProfile cascades to its access-value rows.
            AddForeignKey("dbo.PersonProgramAccessValues", "PersonProfileId", "dbo.PersonProfile", "PersonProfileId", cascadeDelete: true);
            DropColumn("dbo.PersonProgramAccessValues", "PersonId");
        }
        
        public override void Down()
        {
            // PersonId is restored first, and its index and foreign key are built only after
            // PersonProfileId and its constraint are gone.
            AddColumn("dbo.PersonProgramAccessValues", "PersonId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PersonProgramAccessValues", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.PersonProgramAccessValues", new[] { "PersonProfileId" });
            DropColumn("dbo.PersonProgramAccessValues", "PersonProfileId");
            CreateIndex("dbo.PersonProgramAccessValues", "PersonId");
            AddForeignKey("dbo.PersonProgramAccessValues", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
