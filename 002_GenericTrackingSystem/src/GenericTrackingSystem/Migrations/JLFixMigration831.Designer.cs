namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class JLFixMigration831 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(JLFixMigration831));
        
        string IMigrationMetadata.Id
        {
            get { return "202208311322090_JL-FixMigration8.31"; }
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
