namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AlviriaFixMigration3212025 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AlviriaFixMigration3212025));
        
        string IMigrationMetadata.Id
        {
            get { return "202503211316312_AlviriaFixMigration3212025"; }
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
