/*
 * Removes three link tables that tie Person or PropValue rows to ZENDALIXApplication rows:
 * PersonApplicationRepoes, PersonApplications and PersonApps. Up drops every foreign key on these
 * tables first, then their indexes, and only then the tables themselves. Down works in the
 * opposite order. It creates the three tables with just their primary keys, then adds the indexes,
 * and finally the foreign keys. That way each key is built on a column that already exists and
 * points to a table that already exists.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removePersonApplication : DbMigration
    {
        public override void Up()
        {
            // The keys go first for every table. PersonApps references PropValue as well as
            // ZENDALIXApplication, while the other two tables reference Person.
            DropForeignKey("dbo.PersonApplicationRepoes", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.PersonApplicationRepoes", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonApplications", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.PersonApplications", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonApps", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropForeignKey("dbo.PersonApps", "PropValueId", "dbo.PropValue");
            // DropIndex finds each index by its table and column list, so these column arrays must
            // match the columns the indexes were created on.
            DropIndex("dbo.PersonApplicationRepoes", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.PersonApplicationRepoes", new[] { "PersonId" });
            DropIndex("dbo.PersonApplications", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.PersonApplications", new[] { "PersonId" });
            DropIndex("dbo.PersonApps", new[] { "PropValueId" });
            DropIndex("dbo.PersonApps", new[] { "ZENDALIXApplicationId" });
            // The tables are dropped in the reverse of the order Down creates them.
            DropTable("dbo.PersonApplicationRepoes");
            DropTable("dbo.PersonApplications");
            DropTable("dbo.PersonApps");
        }
        
        /// <summary>
        /// The tables come back empty, so rows that Up deleted are not restored.
        /// </summary>
        public override void Down()
        {
            // CreateDate is non-nullable and has no default, so any row added after a restore must
            // supply it.
            CreateTable(
                "dbo.PersonApps",
                c => new
                    {
                        PersonAppId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PropValueId = c.Int(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.PersonAppId);
            
            // PersonApplications and PersonApplicationRepoes have the same shape: an identity key
            // plus PersonId and ZENDALIXApplicationId.
            CreateTable(
                "dbo.PersonApplications",
                c => new
                    {
                        PersonApplicationsId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonApplicationsId);
            
            CreateTable(
                "dbo.PersonApplicationRepoes",
                c => new
                    {
                        PersonApplicationRepoId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonApplicationRepoId);
            
            // The indexes are built apart from CreateTable and before the foreign keys, on the
            // same six columns Up dropped.
            CreateIndex("dbo.PersonApps", "ZENDALIXApplicationId");
            CreateIndex("dbo.PersonApps", "PropValueId");
            CreateIndex("dbo.PersonApplications", "PersonId");
            CreateIndex("dbo.PersonApplications", "ZENDALIXApplicationId");
            CreateIndex("dbo.PersonApplicationRepoes", "PersonId");
            CreateIndex("dbo.PersonApplicationRepoes", "ZENDALIXApplicationId");
            // Each key cascades on delete, so deleting a PropValue, ZENDALIXApplication or Person row
            // also deletes the linked rows here.
            AddForeignKey("dbo.PersonApps", "PropValueId", "dbo.PropValue", "PropValueId", cascadeDelete: true);
            AddForeignKey("dbo.PersonApps", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.PersonApplications", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
            AddForeignKey("dbo.PersonApplications", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.PersonApplicationRepoes", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
            AddForeignKey("dbo.PersonApplicationRepoes", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication", "ZENDALIXApplicationId", cascadeDelete: true);
        }
    }
}
