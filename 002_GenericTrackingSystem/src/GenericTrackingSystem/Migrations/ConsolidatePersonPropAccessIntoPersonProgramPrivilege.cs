/*
 * Moves the links held by ElementTypePersonPropAccesses and PersonProps from the
 * PersonPropAccesses table to PersonProgramPrivileges, then removes PersonPropAccesses. Up and
 * Down run in mirror order: keys and indexes on a column come off before it changes, and a table
 * is dropped only once nothing points at it.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class ConsolidatePersonPropAccessIntoPersonProgramPrivilege : DbMigration
    {
        public override void Up()
        {
            // Old foreign keys and indexes go first because the database will not alter a column
            // that a constraint or index still depends on.
            DropForeignKey("dbo.ElementTypePersonPropAccesses", "PersonPropAccessId", "dbo.PersonPropAccesses");
            DropForeignKey("dbo.PersonProps", "PersonPropAccessId", "dbo.PersonPropAccesses");
            DropIndex("dbo.ElementTypePersonPropAccesses", new[] { "PersonPropAccessId" });
            DropIndex("dbo.PersonProps", new[] { "PersonPropAccessId" });
            // The default lets a NOT NULL column be added to tables that already hold rows; every
            // existing row gets 1, so each refers to privilege 1 once the foreign key below is
            // added.
            AddColumn("dbo.ElementTypePersonPropAccesses", "PersonProgramPrivilegeId", c => c.Int(nullable: false, defaultValue: 1));
            AddColumn("dbo.PersonProps", "PersonProgramPrivilegeId", c => c.Int(nullable: false, defaultValue: 1));
            // The old link columns stay but become nullable, so new rows can leave them empty now
            // that their keys are gone.
            AlterColumn("dbo.ElementTypePersonPropAccesses", "PersonPropAccessId", c => c.Int());
            AlterColumn("dbo.PersonProps", "PersonPropAccessId", c => c.Int());
            CreateIndex("dbo.ElementTypePersonPropAccesses", "PersonProgramPrivilegeId");
            CreateIndex("dbo.PersonProps", "PersonProgramPrivilegeId");
            AddForeignKey("dbo.ElementTypePersonPropAccesses", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges", "PersonProgramPrivilegeId");
            AddForeignKey("dbo.PersonProps", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges", "PersonProgramPrivilegeId");
            // Runs last because the table cannot be dropped while the two foreign keys above still
            // reference it.
            DropTable("dbo.PersonPropAccesses");
        }
        
        public override void Down()
        {
            // Recreated first so the foreign keys added at the end have a target; only its columns
            // come back, not the rows Up deleted.
            CreateTable(
                "dbo.PersonPropAccesses",
                c => new
                    {
                        PersonPropAccessId = c.Int(nullable: false, identity: true),
                        PropAccess = c.String(),
                        PersonCreatingId = c.Int(nullable: false),
                        CreationTimestamp = c.DateTime(nullable: false),
                        PersonDeletingId = c.Int(nullable: false),
                        DeletionTimestamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PersonPropAccessId);
            
            DropForeignKey("dbo.PersonProps", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges");
            DropForeignKey("dbo.ElementTypePersonPropAccesses", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges");
            DropIndex("dbo.PersonProps", new[] { "PersonProgramPrivilegeId" });
            DropIndex("dbo.ElementTypePersonPropAccesses", new[] { "PersonProgramPrivilegeId" });
            // Making these columns NOT NULL again requires every row to hold a value in
            // PersonPropAccessId.
            AlterColumn("dbo.PersonProps", "PersonPropAccessId", c => c.Int(nullable: false));
            AlterColumn("dbo.ElementTypePersonPropAccesses", "PersonPropAccessId", c => c.Int(nullable: false));
            DropColumn("dbo.PersonProps", "PersonProgramPrivilegeId");
            DropColumn("dbo.ElementTypePersonPropAccesses", "PersonProgramPrivilegeId");
            CreateIndex("dbo.PersonProps", "PersonPropAccessId");
            CreateIndex("dbo.ElementTypePersonPropAccesses", "PersonPropAccessId");
            AddForeignKey("dbo.PersonProps", "PersonPropAccessId", "dbo.PersonPropAccesses", "PersonPropAccessId");
            AddForeignKey("dbo.ElementTypePersonPropAccesses", "PersonPropAccessId", "dbo.PersonPropAccesses", "PersonPropAccessId");
        }
    }
}
