/*
 * Adds a non-nullable AllowDelete bit column to dbo.CustomReports and removes it on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportsAllowDeleteColumn : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(CustomReportsAllowDeleteColumn));
        
        public override void Up()
        {
            // Because nullable is false and no default is passed, existing report rows must get a
            // value from the database at the moment the column is added.
            AddColumn("dbo.CustomReports", "AllowDelete", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Rolling back drops every AllowDelete flag along with the column.
            DropColumn("dbo.CustomReports", "AllowDelete");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202204281426217_CustomReportsAllowDeleteColumn"; }
        }
        
        string IMigrationMetadata.Source
        {
            // Source is null, so this class carries no starting-model snapshot.
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
