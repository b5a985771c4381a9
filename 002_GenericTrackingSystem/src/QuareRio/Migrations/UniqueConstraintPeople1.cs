/*
 * Rebuilds the PeopleId indexes on dbo.PeoplePropValues and dbo.PeopleSessions, replacing
 * definitions that spell the column Peopleid with ones that spell it PeopleId.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UniqueConstraintPeople1 : DbMigration
    {
        public override void Up()
        {
            // Old indexes are dropped before the new ones are created; Down reverses these steps
            // in mirror order.
            DropIndex("dbo.PeoplePropValues", new[] { "Peopleid" });
            DropIndex("dbo.PeopleSessions", new[] { "Peopleid" });
            CreateIndex("dbo.PeoplePropValues", "PeopleId");
            CreateIndex("dbo.PeopleSessions", "PeopleId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.PeopleSessions", new[] { "PeopleId" });
            DropIndex("dbo.PeoplePropValues", new[] { "PeopleId" });
            CreateIndex("dbo.PeopleSessions", "Peopleid");
            CreateIndex("dbo.PeoplePropValues", "Peopleid");
        }
    }
}
