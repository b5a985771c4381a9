/*
 * Cuts PersonProfile's link to Person: Up drops the foreign key, then the index, then the PersonId
 * column, and Down restores them in the opposite order.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemovePersonFromPersonProfile : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.PersonProfile", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonProfile", new[] { "PersonId" });
            DropColumn("dbo.PersonProfile", "PersonId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PersonProfile", "PersonId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonProfile", "PersonId");
            // The restored key cascades on delete, unlike the key AddPersonProfiles created.
            AddForeignKey("dbo.PersonProfile", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
