/*
 * Adds a PeopleApplications table whose rows each pair one People row with one ZENDALIXApplication
 * row, both through required, indexed foreign keys. Down removes the table again, and Up needs
 * both referenced tables to exist already.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPeopleApplication : DbMigration
    {
        /// <summary>
        /// Only the identity column is keyed, so nothing stops the same person and application from
        /// being linked twice.
        /// </summary>
        public override void Up()
        {
            // Neither foreign key asks for cascade delete, so a person or application still linked
            // here cannot be deleted.
            CreateTable(
                "dbo.PeopleApplications",
                c => new
                    {
                        PeopleApplicationId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PeopleId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PeopleApplicationId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .Index(t => t.PeopleId)
                .Index(t => t.ZENDALIXApplicationId);
            
        }
        
        /// <summary>
        /// Undoes Up by dropping the constraints and indexes before the table itself.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.PeopleApplications", "PeopleId", "dbo.People");
            DropForeignKey("dbo.PeopleApplications", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.PeopleApplications", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.PeopleApplications", new[] { "PeopleId" });
            DropTable("dbo.PeopleApplications");
        }
    }
}
