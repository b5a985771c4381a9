/*
 * Creates the dbo.PersonProgramAccesses lookup table and fills it with two seed rows.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonProgramAccess : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PersonProgramAccesses",
                c => new
                    {
                        PersonProgramAccessId = c.Int(nullable: false, identity: true),
                        ShortName = c.String(),
                    })
                .PrimaryKey(t => t.PersonProgramAccessId);
            
            // The rows are inserted in this order, so on the newly created identity table 'All
            // Data' gets ID 1 and 'Only Users' gets ID 2. Other tables that store these IDs rely
            // on this.
            Sql("insert into personprogramaccesses(shortname) values('All Data')");
            Sql("insert into personprogramaccesses(shortname) values('Only Users')");
        }
        
        public override void Down()
        {
            // Dropping the table also removes the seeded rows.
            DropTable("dbo.PersonProgramAccesses");
        }
    }
}
