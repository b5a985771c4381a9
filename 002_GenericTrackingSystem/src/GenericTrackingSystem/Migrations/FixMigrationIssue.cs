/*
 * Makes no schema change in either direction, and applying it only records its Id and Target model
 * snapshot in the migration history.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class FixMigrationIssue : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(FixMigrationIssue));
        
        /// <summary>
        /// Up and Down are both empty, so running or reverting this step leaves every table as it
        /// is.
        /// </summary>
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202205131421470_FixMigrationIssue"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // Target is the only content this step contributes.
            get { return Resources.GetString("Target"); }
        }
    }
}
