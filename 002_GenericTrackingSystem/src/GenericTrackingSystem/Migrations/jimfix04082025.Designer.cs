namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class jimfix04082025 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(jimfix04082025));
        
        string IMigrationMetadata.Id
        {
            get { return "202504081930018_jimfix04082025"; }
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
