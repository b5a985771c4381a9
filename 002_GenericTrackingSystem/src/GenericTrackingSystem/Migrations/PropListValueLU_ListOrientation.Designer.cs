namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class PropListValueLU_ListOrientation : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PropListValueLU_ListOrientation));
        
        string IMigrationMetadata.Id
        {
            get { return "202310021403545_PropListValueLU_ListOrientation"; }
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
