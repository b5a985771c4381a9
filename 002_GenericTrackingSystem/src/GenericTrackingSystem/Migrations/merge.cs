/*
 * Up and Down change nothing, so the only effect of this migration is its history entry and the
 * model snapshot returned by Target.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class merge : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Loads this class's resources, and Target is the only member that reads them.
        /// </summary>
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(merge));
        
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            // The framework matches this Id against its history table to decide whether the step
            // is already applied.
            get { return "202204191510366_merge"; }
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
