/*
 * An Entity Framework code-first migration that removes the user access and login schema:
 * UserAccessSections, UserAccessType, UserIdentity and UserLogins. Up tears down in dependency
 * order: foreign keys, then their indexes, then the tables. Down rebuilds the same shape in
 * reverse. It creates the bare tables with primary keys, then the indexes, then the foreign keys.
 * Only the schema comes back; rows dropped by Up are not restored.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removemorestuff : DbMigration
    {
        public override void Up()
        {
            // The constraints go first so that no table is dropped while another still references
            // it. UserLogins' key is included because it points at UserIdentity, which is dropped
            // below.
            DropForeignKey("dbo.UserAccessSections", "SectionId", "dbo.Section");
            DropForeignKey("dbo.UserAccessSections", "UserAccessTypeId", "dbo.UserAccessType");
            DropForeignKey("dbo.UserAccessSections", "UserIdentityId", "dbo.UserIdentity");
            DropForeignKey("dbo.UserLogins", "UserIdentity_Id", "dbo.UserIdentity");
            // Each index here sits on one of the foreign key columns above, and Down recreates the
            // same four.
            DropIndex("dbo.UserAccessSections", new[] { "UserIdentityId" });
            DropIndex("dbo.UserAccessSections", new[] { "UserAccessTypeId" });
            DropIndex("dbo.UserAccessSections", new[] { "SectionId" });
            DropIndex("dbo.UserLogins", new[] { "UserIdentity_Id" });
            DropTable("dbo.UserAccessSections");
            // Section is only a reference target and is left in place.
            DropTable("dbo.UserAccessType");
            DropTable("dbo.UserIdentity");
            DropTable("dbo.UserLogins");
        }
        
        /// <summary>
        /// Tables are created with primary keys only, so none references a table that doesn't exist
        /// yet. Indexes and foreign keys are added once all four exist.
        /// </summary>
        public override void Down()
        {
            // UserIdentity_Id is nullable, so a login row can exist without a linked identity.
            CreateTable(
                "dbo.UserLogins",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AuthId = c.Guid(nullable: false),
                        LoginDateTime = c.DateTime(nullable: false),
                        LogoutDateTime = c.DateTime(),
                        UserIdentity_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.UserIdentity",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UserName = c.String(nullable: false, maxLength: 150, unicode: false),
                        LastName = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.UserAccessType",
                c => new
                    {
                        UserAccessTypeId = c.Int(nullable: false, identity: true),
                        UserAccessTypeDescription = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.UserAccessTypeId);
            
            CreateTable(
                "dbo.UserAccessSections",
                c => new
                    {
                        UserAccessSectionId = c.Int(nullable: false, identity: true),
                        UserIdentityId = c.Int(nullable: false),
                        UserAccessTypeId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UserAccessSectionId);
            
            CreateIndex("dbo.UserLogins", "UserIdentity_Id");
            CreateIndex("dbo.UserAccessSections", "SectionId");
            CreateIndex("dbo.UserAccessSections", "UserAccessTypeId");
            CreateIndex("dbo.UserAccessSections", "UserIdentityId");
            AddForeignKey("dbo.UserLogins", "UserIdentity_Id", "dbo.UserIdentity", "Id");
            // With cascadeDelete, deleting an identity, access type or section row also deletes
            // its UserAccessSections rows. The UserLogins key above has no cascade.
            AddForeignKey("dbo.UserAccessSections", "UserIdentityId", "dbo.UserIdentity", "Id", cascadeDelete: true);
            AddForeignKey("dbo.UserAccessSections", "UserAccessTypeId", "dbo.UserAccessType", "UserAccessTypeId", cascadeDelete: true);
            // Down needs dbo.Section with a SectionId column to exist already, since it does not
            // create that table.
            AddForeignKey("dbo.UserAccessSections", "SectionId", "dbo.Section", "SectionId", cascadeDelete: true);
        }
    }
}
