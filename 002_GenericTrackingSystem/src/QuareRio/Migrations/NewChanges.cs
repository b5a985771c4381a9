/*
 * Moves the database schema between two states as an Entity Framework 6 migration. Up replaces the
 * SiteNav, UserSiteNavs and UserTracks tables with the UserAccesses, UserAccessType,
 * UserAccessSections and UserLogins tables, and Down reverses that. Both directions remove foreign
 * keys before the indexes and tables that depend on them, and add foreign keys only after their
 * target tables exist. Rows in the dropped tables are discarded in either direction; nothing is
 * copied across.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class NewChanges : DbMigration
    {
        /// <summary>
        /// The foreign keys and indexes on the old tables are removed first because SiteNav cannot
        /// be dropped while UserSiteNavs still holds a foreign key to it.
        /// </summary>
        public override void Up()
        {
            DropForeignKey("dbo.UserSiteNavs", "SiteNavId", "dbo.SiteNav");
            DropForeignKey("dbo.UserSiteNavs", "UserIdentity_Id", "dbo.UserIdentity");
            DropForeignKey("dbo.UserTracks", "UserIdentityId", "dbo.UserIdentity");
            DropIndex("dbo.UserSiteNavs", new[] { "SiteNavId" });
            DropIndex("dbo.UserSiteNavs", new[] { "UserIdentity_Id" });
            DropIndex("dbo.UserTracks", new[] { "UserIdentityId" });
            // Holds both UserIdentityId (required, without a foreign key) and UserIdentity_Id
            // (nullable), and only UserIdentity_Id is indexed and tied to UserIdentity. Deleting a
            // Prop or UserAccessType row also deletes the matching rows here, but deleting a user
            // does not.
            CreateTable(
                "dbo.UserAccesses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        UserAccessTypeId = c.Int(nullable: false),
                        UserIdentityId = c.Int(nullable: false),
                        UserIdentity_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Prop", t => t.PropId, cascadeDelete: true)
                .ForeignKey("dbo.UserAccessType", t => t.UserAccessTypeId, cascadeDelete: true)
                .ForeignKey("dbo.UserIdentity", t => t.UserIdentity_Id)
                .Index(t => t.PropId)
                .Index(t => t.UserAccessTypeId)
                .Index(t => t.UserIdentity_Id);
            
            // Lookup table whose key is UserAccessTypeId rather than Id. Name is required and
            // holds at most 100 characters.
            CreateTable(
                "dbo.UserAccessType",
                c => new
                    {
                        UserAccessTypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.UserAccessTypeId);
            
            // Unlike UserAccesses, the user link here goes through the required UserIdentityId
            // column. All three foreign keys cascade, so deleting a user, section or access type
            // removes the matching rows.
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
                .ForeignKey("dbo.Section", t => t.SectionId, cascadeDelete: true)
                .ForeignKey("dbo.UserAccessType", t => t.UserAccessTypeId, cascadeDelete: true)
                .ForeignKey("dbo.UserIdentity", t => t.UserIdentityId, cascadeDelete: true)
                .Index(t => t.UserIdentityId)
                .Index(t => t.UserAccessTypeId)
                .Index(t => t.SectionId);
            
            // The CasId and CreateDate columns are required, while UpdateDate stays null until it
            // is set. The link to UserIdentity is nullable and does not cascade, so a user who
            // still has login rows cannot be deleted.
            CreateTable(
                "dbo.UserLogins",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CasId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(),
                        UserIdentity_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.UserIdentity", t => t.UserIdentity_Id)
                .Index(t => t.UserIdentity_Id);
            
            // These tables are dropped only after their foreign keys are gone, and any data they
            // hold is lost.
            DropTable("dbo.SiteNav");
            DropTable("dbo.UserSiteNavs");
            DropTable("dbo.UserTracks");
        }
        
        /// <summary>
        /// Recreates the old tables with only their primary keys, then removes the new tables'
        /// foreign keys, indexes and tables, and only then restores the old indexes and foreign
        /// keys. The old tables come back empty.
        /// </summary>
        public override void Down()
        {
            CreateTable(
                "dbo.UserTracks",
                c => new
                    {
                        UserTrackId = c.Int(nullable: false, identity: true),
                        UserIdentityId = c.Int(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.UserTrackId);
            
            CreateTable(
                "dbo.UserSiteNavs",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SiteNavId = c.Int(nullable: false),
                        UserIdentityId = c.Int(nullable: false),
                        UserIdentity_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.SiteNav",
                c => new
                    {
                        SiteNavId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Url = c.String(nullable: false, maxLength: 512),
                        OrderNum = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SiteNavId);
            
            // Foreign keys are removed before their indexes and tables, in reverse of the order Up
            // created them.
            DropForeignKey("dbo.UserLogins", "UserIdentity_Id", "dbo.UserIdentity");
            DropForeignKey("dbo.UserAccessSections", "UserIdentityId", "dbo.UserIdentity");
            DropForeignKey("dbo.UserAccessSections", "UserAccessTypeId", "dbo.UserAccessType");
            DropForeignKey("dbo.UserAccessSections", "SectionId", "dbo.Section");
            DropForeignKey("dbo.UserAccesses", "UserIdentity_Id", "dbo.UserIdentity");
            DropForeignKey("dbo.UserAccesses", "UserAccessTypeId", "dbo.UserAccessType");
            DropForeignKey("dbo.UserAccesses", "PropId", "dbo.Prop");
            DropIndex("dbo.UserLogins", new[] { "UserIdentity_Id" });
            DropIndex("dbo.UserAccessSections", new[] { "SectionId" });
            DropIndex("dbo.UserAccessSections", new[] { "UserAccessTypeId" });
            DropIndex("dbo.UserAccessSections", new[] { "UserIdentityId" });
            DropIndex("dbo.UserAccesses", new[] { "UserIdentity_Id" });
            DropIndex("dbo.UserAccesses", new[] { "UserAccessTypeId" });
            DropIndex("dbo.UserAccesses", new[] { "PropId" });
            DropTable("dbo.UserLogins");
            DropTable("dbo.UserAccessSections");
            DropTable("dbo.UserAccessType");
            DropTable("dbo.UserAccesses");
            // These indexes and foreign keys are the same ones Up dropped. They are added last
            // because dbo.SiteNav and the other old tables must already exist before anything can
            // reference them.
            CreateIndex("dbo.UserTracks", "UserIdentityId");
            CreateIndex("dbo.UserSiteNavs", "UserIdentity_Id");
            CreateIndex("dbo.UserSiteNavs", "SiteNavId");
            // As before Up ran, the UserTracks and SiteNavId keys cascade on delete, while the
            // UserIdentity_Id key on UserSiteNavs does not.
            AddForeignKey("dbo.UserTracks", "UserIdentityId", "dbo.UserIdentity", "Id", cascadeDelete: true);
            AddForeignKey("dbo.UserSiteNavs", "UserIdentity_Id", "dbo.UserIdentity", "Id");
            AddForeignKey("dbo.UserSiteNavs", "SiteNavId", "dbo.SiteNav", "SiteNavId", cascadeDelete: true);
        }
    }
}
