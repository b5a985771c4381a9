/*
 * Creates or drops dbo.PeopleSessions, which records login sessions of rows in dbo.People; Down
 * undoes Up in reverse order.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPeopaleSession : DbMigration
    {
        public override void Up()
        {
            // LogoutTime alone is nullable, so a session row can exist before logout; the foreign
            // key needs dbo.People to exist already.
            CreateTable(
                "dbo.PeopleSessions",
                c => new
                    {
                        PeopleSessionId = c.Int(nullable: false, identity: true),
                        Peopleid = c.Int(nullable: false),
                        SessionId = c.Guid(nullable: false),
                        LoginTime = c.DateTime(nullable: false),
                        LogoutTime = c.DateTime(),
                    })
                .PrimaryKey(t => t.PeopleSessionId)
                .ForeignKey("dbo.People", t => t.Peopleid)
                .Index(t => t.Peopleid);
            
        }
        
        public override void Down()
        {
            // The constraint goes first, then the index, then the table, mirroring Up backwards.
            DropForeignKey("dbo.PeopleSessions", "PeopleId", "dbo.People");
            DropIndex("dbo.PeopleSessions", new[] { "PeopleId" });
            DropTable("dbo.PeopleSessions");
        }
    }
}
