/*
 * Removes the ShowFieldArray column from dbo.CustomReportOptions, and rolling back re-creates it
 * as nullable text.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportOptionsDropShowFieldArray : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(CustomReportOptionsDropShowFieldArray));
        
        public override void Up()
        {
            // All ShowFieldArray data is deleted here, and nothing in this step copies it anywhere
            // first.
            DropColumn("dbo.CustomReportOptions", "ShowFieldArray");
        }
        
        public override void Down()
        {
            // The column comes back empty, so Down restores the schema but not the values that Up
            // removed.
            AddColumn("dbo.CustomReportOptions", "ShowFieldArray", c => c.String());
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202205091357117_CustomReportOptionsDropShowFieldArray"; }
        }
        
        string IMigrationMetadata.Source
        {
            // No Source snapshot is supplied, and only Target is read from resources.
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
