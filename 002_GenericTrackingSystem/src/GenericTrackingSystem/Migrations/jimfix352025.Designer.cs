namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class jimfix352025 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(jimfix352025));
        
        string IMigrationMetadata.Id
        {
            get { return "202503051626085_jimfix352025"; }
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
