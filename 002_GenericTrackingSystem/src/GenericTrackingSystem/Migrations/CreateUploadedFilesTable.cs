/*
 * Creates the dbo.UploadedFiles table with an identity key, two integer reference columns, a file
 * name and content stored as strings, a size, a version and audit fields; Down drops the table and
 * every row in it.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreateUploadedFilesTable : DbMigration
    {
        /// <summary>
        /// Every integer and date column is non-nullable, so each insert must supply all of them;
        /// only Name and Data, unbounded strings, accept null. Id is both the identity column and
        /// the primary key.
        /// </summary>
        public override void Up()
        {
            // PeopleId and ZENDALIXApplicationId get no index or foreign key here; a later step adds
            // both.
            CreateTable(
                "dbo.UploadedFiles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PeopleId = c.Int(nullable: false),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        Name = c.String(),
                        Data = c.String(),
                        Size = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        InsertedBy = c.Int(nullable: false),
                        UpdatedBy = c.Int(nullable: false),
                        DeletedBy = c.Int(nullable: false),
                        Deleted = c.Int(nullable: false),
                        DateTimeUpdated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // The index and foreign keys added by AddObjReferencesToFileUploadEFClass depend on
            // this table, so that migration's Down has to run before this one.
            DropTable("dbo.UploadedFiles");
        }
    }
}
