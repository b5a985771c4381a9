/*
 * Creates the UserLogins table and removes it on rollback. Each row references a UserIdentity and
 * has a required OnDtTm, an optional OffDtTm and an optional EvtCounter.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUserLogin : DbMigration
    {
        public override void Up()
        {
            // UserIdentityId is required and indexed, so each row must point to an existing
            // UserIdentity.
            CreateTable(
                "dbo.UserLogins",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UserIdentityId = c.Int(nullable: false),
                        OnDtTm = c.DateTime(nullable: false),
                        OffDtTm = c.DateTime(),
                        EvtCounter = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.UserIdentity", t => t.UserIdentityId)
                .Index(t => t.UserIdentityId);
            
        }
        
        public override void Down()
        {
            // The foreign key goes first, then its index, then the table.
            DropForeignKey("dbo.UserLogins", "UserIdentityId", "dbo.UserIdentity");
            DropIndex("dbo.UserLogins", new[] { "UserIdentityId" });
            DropTable("dbo.UserLogins");
        }
    }
}
