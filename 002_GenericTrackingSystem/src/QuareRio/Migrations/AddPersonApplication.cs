/*
 * Adds dbo.PersonApplications, a table of identity-keyed rows that each link a dbo.Person to a
 * dbo.ZENDALIXApplication, with the same columns as dbo.PersonApplicationRepoes, and Down takes it
 * back out.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonApplication : DbMigration
    {
        public override void Up()
        {
            // The two Index calls build ordinary, non-unique indexes on the foreign key columns,
            // so lookups by person or by application avoid scanning the whole table.
            CreateTable(
                "dbo.PersonApplications",
                c => new
                    {
                        PersonApplicationsId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonApplicationsId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            // Constraints go first, then indexes, then the table, which reverses what Up built.
            DropForeignKey("dbo.PersonApplications", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonApplications", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.PersonApplications", new[] { "PersonId" });
            DropIndex("dbo.PersonApplications", new[] { "ZENDALIXApplicationId" });
            DropTable("dbo.PersonApplications");
        }
    }
}
