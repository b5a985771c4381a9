namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class JLFixMigration830 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(JLFixMigration830));
        
        string IMigrationMetadata.Id
        {
            get { return "202208301656396_JL-FixMigration8.30"; }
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
