/*
 * Adds the PersonProfile table with Entity Framework 6 Code First Migrations. Up creates the table
 * with its primary key, a foreign key on PersonId to Person and an index on that column. Down
 * removes the key, the index and the table, in that order.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonProfiles : DbMigration
    {
        public override void Up()
        {
            // Name and Profile are required non-Unicode strings capped at 100 and 512 characters,
            // and the foreign key does not cascade on delete.
            CreateTable(
                "dbo.PersonProfile",
                c => new
                    {
                        PersonProfileId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        Name = c.String(nullable: false, maxLength: 100, unicode: false),
                        Profile = c.String(nullable: false, maxLength: 512, unicode: false),
                    })
                .PrimaryKey(t => t.PersonProfileId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonProfile", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonProfile", new[] { "PersonId" });
            DropTable("dbo.PersonProfile");
        }
    }
}
