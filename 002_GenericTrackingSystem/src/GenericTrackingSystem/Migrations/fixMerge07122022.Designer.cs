namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class fixMerge07122022 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(fixMerge07122022));
        
        string IMigrationMetadata.Id
        {
            get { return "202207121552133_fixMerge-07-12-2022"; }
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
