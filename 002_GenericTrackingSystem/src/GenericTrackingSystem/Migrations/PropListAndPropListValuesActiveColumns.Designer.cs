namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class PropListAndPropListValuesActiveColumns : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PropListAndPropListValuesActiveColumns));
        
        string IMigrationMetadata.Id
        {
            get { return "202212221501564_PropListAndPropListValuesActiveColumns"; }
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
