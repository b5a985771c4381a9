/*
 * Creates dbo.NavigationPrivileges, whose rows tie a navigation to a person profile or a person,
 * and adds a Path string column to dbo.Navigations. Down undoes both changes, removing the
 * constraints and indexes before the column and table they belong to.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Linq;

namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreateTable_NavigationPrivileges2 : DbMigration
    {
        public override void Up()
        {
            // NavigationId is required, while PersonProfileId and PeopleId are nullable, so a row
            // may point at either one, both or neither; each foreign key column gets its own
            // index.
            CreateTable(
                "dbo.NavigationPrivileges",
                c => new
                    {
                        NavigationPrivilegeId = c.Int(nullable: false, identity: true),
                        NavigationId = c.Int(nullable: false),
                        PersonProfileId = c.Int(),
                        PeopleId = c.Int(),
                    })
                .PrimaryKey(t => t.NavigationPrivilegeId)
                .ForeignKey("dbo.Navigations", t => t.NavigationId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .Index(t => t.NavigationId)
                .Index(t => t.PersonProfileId)
                .Index(t => t.PeopleId);
            
            // c.String() with no arguments makes the column nullable, so existing navigations keep
            // a NULL Path.
            AddColumn("dbo.Navigations", "Path", c => c.String());
        }
        
        public override void Down()
        {
            // Steps run in reverse of Up: foreign keys are dropped first, then the indexes on the
            // same columns, then the column and the table.
            DropForeignKey("dbo.NavigationPrivileges", "PersonProfileId", "dbo.PersonProfile");
            DropForeignKey("dbo.NavigationPrivileges", "PeopleId", "dbo.People");
            DropForeignKey("dbo.NavigationPrivileges", "NavigationId", "dbo.Navigations");
            DropIndex("dbo.NavigationPrivileges", new[] { "PeopleId" });
            DropIndex("dbo.NavigationPrivileges", new[] { "PersonProfileId" });
            DropIndex("dbo.NavigationPrivileges", new[] { "NavigationId" });
            DropColumn("dbo.Navigations", "Path");
            DropTable("dbo.NavigationPrivileges");
        }
    }
}
