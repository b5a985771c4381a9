/*
 * Adds a non-nullable boolean column to dbo.ZENDALIXProgram and removes it on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllowsDraftSaveWithoutValidationColumn : DbMigration
    {
        public override void Up()
        {
            // Being non-nullable, existing rows must receive a default value when the column is
            // added.
            AddColumn("dbo.ZENDALIXProgram", "AllowsDraftSaveWithoutValidation", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXProgram", "AllowsDraftSaveWithoutValidation");
        }
    }
}
