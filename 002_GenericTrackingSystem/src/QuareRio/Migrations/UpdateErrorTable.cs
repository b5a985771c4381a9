/*
 * Moves dbo.Error's foreign key from PersonId on dbo.Person to a new PeopleId column on
 * dbo.People, keeping cascade delete. Down moves it back.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateErrorTable : DbMigration
    {
        public override void Up()
        {
            // The constraint and index go first because SQL Server refuses to drop a column they
            // still reference. PersonId itself is dropped last.
            DropForeignKey("dbo.Error", "PersonId", "dbo.Person");
            DropIndex("dbo.Error", new[] { "PersonId" });
            AddColumn("dbo.Error", "PeopleId", c => c.Int(nullable: false));
            CreateIndex("dbo.Error", "PeopleId");
            AddForeignKey("dbo.Error", "PeopleId", "dbo.People", "PeopleId", cascadeDelete: true);
            DropColumn("dbo.Error", "PersonId");
        }
        
        public override void Down()
        {
            // Down re-adds PersonId before tearing down PeopleId.
            AddColumn("dbo.Error", "PersonId", c => c.Int(nullable: false));
            DropForeignKey("dbo.Error", "PeopleId", "dbo.People");
            DropIndex("dbo.Error", new[] { "PeopleId" });
            DropColumn("dbo.Error", "PeopleId");
            CreateIndex("dbo.Error", "PersonId");
            AddForeignKey("dbo.Error", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
        }
    }
}
