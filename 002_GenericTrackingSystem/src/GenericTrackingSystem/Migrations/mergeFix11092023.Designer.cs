namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class mergeFix11092023 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mergeFix11092023));
        
        string IMigrationMetadata.Id
        {
            get { return "202311092109476_mergeFix11092023"; }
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
