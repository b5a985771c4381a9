/*
 * Creates the dbo.Comments table and removes it again on rollback. The table has an identity key,
 * a required link to dbo.People and an optional link to dbo.ZENDALIXApplication, and each link
 * gets its own index. Entity Framework calls Up when the database moves past this migration and
 * Down when it rolls back. The paired metadata class supplies the migration's Id and stored model.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddCommentsTable : DbMigration
    {
        public override void Up()
        {
            // Two application columns exist here: ZENDALIXApplicationID is a plain string with no key,
            // and only ZENDALIXApplication_ZENDALIXApplicationId is tied to dbo.ZENDALIXApplication.
            CreateTable(
                "dbo.Comments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationID = c.String(),
                        PeopleId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        Comment = c.String(),
                        IsEdited = c.Boolean(nullable: false),
                        EditedBy = c.Int(),
                        ZENDALIXApplication_ZENDALIXApplicationId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplication_ZENDALIXApplicationId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .Index(t => t.PeopleId)
                .Index(t => t.ZENDALIXApplication_ZENDALIXApplicationId);
            
        }
        
        /// <summary>
        /// Reverses Up step by step: it removes both foreign keys and both indexes before dropping
        /// the table, so the table goes last.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.Comments", "PeopleId", "dbo.People");
            DropForeignKey("dbo.Comments", "ZENDALIXApplication_ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            DropIndex("dbo.Comments", new[] { "ZENDALIXApplication_ZENDALIXApplicationId" });
            DropIndex("dbo.Comments", new[] { "PeopleId" });
            // Dropping the table deletes every stored comment, and re-running Up will not bring
            // them back.
            DropTable("dbo.Comments");
        }
    }
}
