/*
 * Adds a nullable text column GridShowFieldArray to dbo.CustomReportFormats, and Down removes it
 * again.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportFormatsAddGridShowFieldArray : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// This ResourceManager is keyed on this type and is used only to read Target.
        /// </summary>
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(CustomReportFormatsAddGridShowFieldArray));
        
        public override void Up()
        {
            // Existing format rows get NULL here, so readers of GridShowFieldArray have to handle
            // a missing value.
            AddColumn("dbo.CustomReportFormats", "GridShowFieldArray", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.CustomReportFormats", "GridShowFieldArray");
        }
        
        string IMigrationMetadata.Id
        {
            // This Id is recorded once the step is applied, and the framework uses it to tell
            // whether the step has already run.
            get { return "202205091535199_CustomReportFormatsAddGridShowFieldArray"; }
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
