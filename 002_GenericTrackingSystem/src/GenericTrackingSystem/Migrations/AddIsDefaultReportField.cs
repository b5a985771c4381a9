/*
 * Adds a non-nullable IsDefault bit column to dbo.CustomReportFilterGroups and removes it on
 * rollback, with the metadata members identifying this step to the migration runner.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddIsDefaultReportField : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddIsDefaultReportField));
        
        public override void Up()
        {
            // Because of nullable: false, rows already in the table must receive a value at the
            // moment the column is added.
            AddColumn("dbo.CustomReportFilterGroups", "IsDefault", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CustomReportFilterGroups", "IsDefault");
        }
        
        string IMigrationMetadata.Id
        {
            // Migrations run in the order of this Id, so keep it unchanged once any database has
            // applied the step.
            get { return "202205101640502_AddIsDefaultReportField"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
