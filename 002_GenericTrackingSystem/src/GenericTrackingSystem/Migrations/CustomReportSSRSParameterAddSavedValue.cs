/*
 * Adds a nullable text column SavedValue to dbo.CustomReportSSRSParameters and drops it on
 * rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportSSRSParameterAddSavedValue : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(CustomReportSSRSParameterAddSavedValue));
        
        public override void Up()
        {
            // The column is nullable with no length limit, so existing parameter rows start with a
            // NULL SavedValue.
            AddColumn("dbo.CustomReportSSRSParameters", "SavedValue", c => c.String());
        }
        
        public override void Down()
        {
            // Any saved values written after Up are lost when this runs.
            DropColumn("dbo.CustomReportSSRSParameters", "SavedValue");
        }
        
        string IMigrationMetadata.Id
        {
            // The leading digits of this Id set its order among migrations, so changing it makes a
            // database that already applied the step treat it as new.
            get { return "202205241405354_CustomReportSSRSParameterAddSavedValue"; }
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
