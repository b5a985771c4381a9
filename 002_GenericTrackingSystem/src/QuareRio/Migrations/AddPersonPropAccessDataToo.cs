/*
 * Creates the PersonPropAccesses lookup table and seeds it with two access levels.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonPropAccessDataToo : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.PersonPropAccesses",
                c => new
                    {
                        PersonPropAccessId = c.Int(nullable: false, identity: true),
                        shortname = c.String(),
                    })
                .PrimaryKey(t => t.PersonPropAccessId);
            
            // This raw SQL runs after CreateTable in the same migration. On the new, empty table,
            // identity numbering gives Read-Only the lower id and Edit the next one.
            Sql("insert into PersonPropAccesses(shortname) values('Read-Only')");
            Sql("insert into PersonPropAccesses(shortname) values('Edit')");
        }
        
        public override void Down()
        {
            DropTable("dbo.PersonPropAccesses");
        }
    }
}
