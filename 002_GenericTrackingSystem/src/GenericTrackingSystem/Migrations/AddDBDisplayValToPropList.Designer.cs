namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddDBDisplayValToPropList : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDBDisplayValToPropList));
        
        string IMigrationMetadata.Id
        {
            get { return "202210211404497_AddDBDisplayValToPropList"; }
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
