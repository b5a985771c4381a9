/*
 * Creates the UserAccesses table, which links a UserIdentity row to a Prop row with a
 * UserAccessType, each through an indexed foreign key; rollback removes them in reverse.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUserAccess : DbMigration
    {
        public override void Up()
        {
            // cascadeDelete: false means a Prop, UserAccessType or UserIdentity row cannot be
            // deleted while a UserAccesses row still points at it.
            CreateTable(
                "dbo.UserAccesses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        UserAccessTypeId = c.Int(nullable: false),
                        UserIdentity_Id = c.Int(nullable: false),
                        UserAccessType = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Prop", t => t.PropId, cascadeDelete: false)
                .ForeignKey("dbo.UserAccessType", t => t.UserAccessTypeId, cascadeDelete: false)
                .ForeignKey("dbo.UserIdentity", t => t.UserIdentity_Id, cascadeDelete: false)
                .Index(t => t.PropId)
                .Index(t => t.UserAccessTypeId)
                .Index(t => t.UserIdentity_Id);
            
        }
        
        public override void Down()
        {
            // Teardown runs in the reverse order of Up: the three foreign keys first, then their
            // indexes, then the table itself.
            DropForeignKey("dbo.UserAccesses", "UserIdentity_Id", "dbo.UserIdentity");
            DropForeignKey("dbo.UserAccesses", "UserAccessTypeId", "dbo.UserAccessType");
            DropForeignKey("dbo.UserAccesses", "PropId", "dbo.Prop");
            DropIndex("dbo.UserAccesses", new[] { "UserIdentity_Id" });
            DropIndex("dbo.UserAccesses", new[] { "UserAccessTypeId" });
            DropIndex("dbo.UserAccesses", new[] { "PropId" });
            DropTable("dbo.UserAccesses");
        }
    }
}
