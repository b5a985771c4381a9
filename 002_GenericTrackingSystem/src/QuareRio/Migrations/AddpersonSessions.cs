/*
 * Creates a table of login sessions, with each row tied to one Person by a foreign key. Down
 * removes the key, the index and then the table, in the reverse of creation.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddpersonSessions : DbMigration
    {
        public override void Up()
        {
            // LogoutDate is the only nullable column, so a row can exist without a logout time.
            // SessionID is a required GUID, and PersonId is indexed for lookups by person.
            CreateTable(
                "dbo.PersonSessions",
                c => new
                    {
                        PersonSessionId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        LoginDate = c.DateTime(nullable: false),
                        LogoutDate = c.DateTime(),
                        SessionID = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.PersonSessionId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            // The foreign key is dropped before the index it relies on, and the table comes last.
            DropForeignKey("dbo.PersonSessions", "PersonId", "dbo.Person");
            DropIndex("dbo.PersonSessions", new[] { "PersonId" });
            DropTable("dbo.PersonSessions");
        }
    }
}
