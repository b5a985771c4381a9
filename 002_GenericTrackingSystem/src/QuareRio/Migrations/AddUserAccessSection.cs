/*
 * Creates the UserAccessSections table, which grants a UserIdentity a UserAccessType on one
 * Section, with each reference held by an indexed foreign key; Down reverses it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddUserAccessSection : DbMigration
    {
        /// <summary>
        /// Cascading delete is off, so a Section, access type or user cannot be deleted while a row
        /// here still points at it.
        /// </summary>
        public override void Up()
        {
            // UserAccessSectionId is assigned by the database; the three reference columns are
            // required, so every row names a section, an access type and a user.
            CreateTable(
                "dbo.UserAccessSections",
                c => new
                    {
                        UserAccessSectionId = c.Int(nullable: false, identity: true),
                        SectionId = c.Int(nullable: false),
                        UserAccessTypeId = c.Int(nullable: false),
                        UserIdentityId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UserAccessSectionId)
                .ForeignKey("dbo.Section", t => t.SectionId, cascadeDelete: false)
                .ForeignKey("dbo.UserAccessType", t => t.UserAccessTypeId, cascadeDelete: false)
                .ForeignKey("dbo.UserIdentity", t => t.UserIdentityId, cascadeDelete: false)
                .Index(t => t.UserIdentityId)
                .Index(t => t.UserAccessTypeId)
                .Index(t => t.SectionId);
            
        }
        
        public override void Down()
        {
            // Removal mirrors Up in reverse: the three foreign keys first, then their indexes,
            // then the table.
            DropForeignKey("dbo.UserAccessSections", "UserIdentityId", "dbo.UserIdentity");
            DropForeignKey("dbo.UserAccessSections", "UserAccessTypeId", "dbo.UserAccessType");
            DropForeignKey("dbo.UserAccessSections", "SectionId", "dbo.Section");
            DropIndex("dbo.UserAccessSections", new[] { "SectionId" });
            DropIndex("dbo.UserAccessSections", new[] { "UserAccessTypeId" });
            DropIndex("dbo.UserAccessSections", new[] { "UserIdentityId" });
            DropTable("dbo.UserAccessSections");
        }
    }
}
