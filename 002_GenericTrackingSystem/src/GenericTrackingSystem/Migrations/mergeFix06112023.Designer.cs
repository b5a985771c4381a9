namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class mergeFix06112023 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mergeFix06112023));
        
        string IMigrationMetadata.Id
        {
            get { return "202311061854444_mergeFix06112023"; }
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
