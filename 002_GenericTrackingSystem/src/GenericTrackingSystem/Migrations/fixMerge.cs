/*
 * Carries no schema operations and sits in the sequence only to record its Id and a Target model
 * snapshot.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class fixMerge : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(fixMerge));
        
        /// <summary>
        /// Both bodies are empty, so applying or reverting this step changes no table.
        /// </summary>
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202206172016050_fixMerge"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // The snapshot read here is the starting point for later comparisons between the model
            // and the database.
            get { return Resources.GetString("Target"); }
        }
    }
}
