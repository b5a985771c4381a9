/*
 * Schema-neutral migration whose Up and Down are empty, so applying it records only its Id and the
 * Target snapshot.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class migrationfix61622 : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(migrationfix61622));
        
        public override void Up()
        {
        }
        
        /// <summary>
        /// Reverting also changes no tables and only removes the history entry.
        /// </summary>
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            // Keep this Id stable, because databases that already ran the step identify it by this
            // exact string.
            get { return "202206161919367_migrationfix61622"; }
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
