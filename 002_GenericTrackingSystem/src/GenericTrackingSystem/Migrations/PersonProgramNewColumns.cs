/*
 * Adds to PersonPrograms a page link, an access link, a privilege link and an Active flag, each
 * link indexed and keyed to its table; Down undoes this in reverse order.
 */
using System;
using System.Data.Entity.Migrations;
 
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class PersonProgramNewColumns : DbMigration
    {
        public override void Up()
        {
            // The three link columns are nullable, so existing rows simply hold NULL and the new
            // foreign keys accept them without a default.
            AddColumn("dbo.PersonPrograms", "ProgramPageId", c => c.Int());
            AddColumn("dbo.PersonPrograms", "PersonProgramAccessId", c => c.Int());
            AddColumn("dbo.PersonPrograms", "PersonProgramPrivilegeId", c => c.Int());
            // The column is NOT NULL, so existing rows receive false.
            AddColumn("dbo.PersonPrograms", "Active", c => c.Boolean(nullable: false, defaultValue: false));
            // One index per link column is created before its foreign key, matching the three
            // indexes Down removes.
            CreateIndex("dbo.PersonPrograms", "ProgramPageId");
            CreateIndex("dbo.PersonPrograms", "PersonProgramAccessId");
            CreateIndex("dbo.PersonPrograms", "PersonProgramPrivilegeId");
            AddForeignKey("dbo.PersonPrograms", "PersonProgramAccessId", "dbo.PersonProgramAccesses", "PersonProgramAccessId");
            AddForeignKey("dbo.PersonPrograms", "ProgramPageId", "dbo.ProgramPages", "ProgramPageId");
            AddForeignKey("dbo.PersonPrograms", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges", "PersonProgramPrivilegeId");
        }
        
        /// <summary>
        /// Keys come off first, then indexes, then columns, since a column cannot be dropped while
        /// a constraint or index still uses it.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.PersonPrograms", "PersonProgramPrivilegeId", "dbo.PersonProgramPrivileges");
            DropForeignKey("dbo.PersonPrograms", "ProgramPageId", "dbo.ProgramPages");
            DropForeignKey("dbo.PersonPrograms", "PersonProgramAccessId", "dbo.PersonProgramAccesses");
            DropIndex("dbo.PersonPrograms", new[] { "PersonProgramPrivilegeId" });
            DropIndex("dbo.PersonPrograms", new[] { "PersonProgramAccessId" });
            DropIndex("dbo.PersonPrograms", new[] { "ProgramPageId" });
            DropColumn("dbo.PersonPrograms", "Active");
            DropColumn("dbo.PersonPrograms", "PersonProgramPrivilegeId");
            DropColumn("dbo.PersonPrograms", "PersonProgramAccessId");
            DropColumn("dbo.PersonPrograms", "ProgramPageId");
        }
    }
}
