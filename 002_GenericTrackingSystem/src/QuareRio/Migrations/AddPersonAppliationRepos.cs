/*
 * Adds the dbo.PersonApplicationRepoes table, where each row pairs one dbo.Person row with one
 * dbo.ZENDALIXApplication row, and Down removes it again in reverse order. Both methods name the
 * same table by string literal, so renaming it means changing every literal together.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPersonAppliationRepos : DbMigration
    {
        /// <summary>
        /// Links a person to a ZENDALIX application; the pair is not unique, so duplicates are allowed.
        /// </summary>
        public override void Up()
        {
            // Both foreign keys keep the library default of no cascade delete, so a person or
            // application still referenced here cannot be deleted until its rows are removed
            // first.
            CreateTable(
                "dbo.PersonApplicationRepoes",
                c => new
                    {
                        PersonApplicationRepoId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        PersonId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PersonApplicationRepoId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.Person", t => t.PersonId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.PersonId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonApplicationRepoes", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonApplicationRepoes", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.PersonApplicationRepoes", new[] { "PersonId" });
            DropIndex("dbo.PersonApplicationRepoes", new[] { "ZENDALIXApplicationId" });
            DropTable("dbo.PersonApplicationRepoes");
        }
    }
}
