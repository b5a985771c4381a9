/*
 * Merges the two application columns on dbo.Comments into one required integer
 * ZENDALIXApplicationID that keeps the foreign key values, and Down splits them again. Its Id
 * sorts after AddCommentsTable's, so it runs on the table that migration created.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Comments_FixDataTypeZENDALIXAppId : DbMigration
    {
        /// <summary>
        /// Moves the application link onto one integer ZENDALIXApplicationID. Existing rows with a null
        /// link will stop the change to a required column.
        /// </summary>
        public override void Up()
        {
            // The index is dropped first so the rename and type change act on an unindexed column,
            // and it is rebuilt under the new name at the end.
            DropIndex("dbo.Comments", new[] { "ZENDALIXApplication_ZENDALIXApplicationId" });
            // The string column goes before the rename so its name is free, and its values are
            // discarded.
            DropColumn("dbo.Comments", "ZENDALIXApplicationID");
            RenameColumn(table: "dbo.Comments", name: "ZENDALIXApplication_ZENDALIXApplicationId", newName: "ZENDALIXApplicationID");
            AlterColumn("dbo.Comments", "ZENDALIXApplicationID", c => c.Int(nullable: false));
            AlterColumn("dbo.Comments", "ZENDALIXApplicationID", c => c.Int(nullable: false));
            CreateIndex("dbo.Comments", "ZENDALIXApplicationID");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Comments", new[] { "ZENDALIXApplicationID" });
            AlterColumn("dbo.Comments", "ZENDALIXApplicationID", c => c.Int());
            AlterColumn("dbo.Comments", "ZENDALIXApplicationID", c => c.Int());
            RenameColumn(table: "dbo.Comments", name: "ZENDALIXApplicationID", newName: "ZENDALIXApplication_ZENDALIXApplicationId");
            // Down re-adds the string column empty, so text values discarded by Up are not
            // restored.
            AddColumn("dbo.Comments", "ZENDALIXApplicationID", c => c.String());
            CreateIndex("dbo.Comments", "ZENDALIXApplication_ZENDALIXApplicationId");
        }
    }
}
