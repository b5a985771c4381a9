/*
 * Adds a ShowApplicationName bit column that defaults to true to dbo.CustomReportOptions, and
 * removes it on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CustomReportOptionAddShowApplicationName : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(CustomReportOptionAddShowApplicationName));
        
        public override void Up()
        {
            // With defaultValue true, every existing option row, and any insert that omits the
            // column, gets true rather than false, while nullable: false keeps NULL out.
            AddColumn("dbo.CustomReportOptions", "ShowApplicationName", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            // Rolling back loses any rows that were switched to false, and running Up again sets
            // all of them back to true.
            DropColumn("dbo.CustomReportOptions", "ShowApplicationName");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202205171858173_CustomReportOptionAddShowApplicationName"; }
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
