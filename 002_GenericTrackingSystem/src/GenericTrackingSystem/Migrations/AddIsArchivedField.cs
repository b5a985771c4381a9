/*
 * Adds a non-nullable IsArchived bit column to dbo.ZENDALIXApplication when applied and drops it
 * when rolled back, while the explicit Id and Target members let the migration framework place
 * this step in sequence and compare its model snapshot.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddIsArchivedField : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Reads the resources embedded for this class, and only the Target getter uses it.
        /// </summary>
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddIsArchivedField));
        
        /// <summary>
        /// IsArchived is non-nullable, so every existing ZENDALIXApplication row needs a value when the
        /// column is added.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.ZENDALIXApplication", "IsArchived", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Rolling back discards every stored IsArchived value, so running Up again cannot
            // bring them back.
            DropColumn("dbo.ZENDALIXApplication", "IsArchived");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202205312239082_AddIsArchivedField"; }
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
