/*
 * Moves dbo.PersonProps from a dbo.Person link to a dbo.PersonProfile link. Up and Down exchange
 * the key, index and column between PersonId and PersonProfileId, without copying values.
 */
using System.Data.Entity.Migrations;

namespace QuareRio.Migrations
{
    public partial class personprops : DbMigration
    {
        public override void Up()
        {
            // The constraint and index on PersonId are removed before the column is dropped at the
            // end.
            DropForeignKey("dbo.PersonProps", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonProps", new[] { "PersonId" });
            AddColumn("dbo.PersonProps", "PersonProfileId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonProps", "PersonProfileId");
            // Without cascadeDelete, removing a PersonProfile leaves its PersonProps rows in
            // place.
            AddForeignKey("dbo.PersonProps", "PersonProfileId", "dbo.PersonProfile", "PersonProfileId");
            DropColumn("dbo.PersonProps", "PersonId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PersonProps", "PersonId", c => c.Int(nullable: false));
            DropForeignKey("dbo.PersonProps", "PersonProfileId", "dbo.PersonProfile");
            DropIndex("dbo.PersonProps", new[] { "PersonProfileId" });
            DropColumn("dbo.PersonProps", "PersonProfileId");
            CreateIndex("dbo.PersonProps", "PersonId");
            // The restored PersonId key uses cascade delete, unlike the key added in Up.
            AddForeignKey("dbo.PersonProps", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
