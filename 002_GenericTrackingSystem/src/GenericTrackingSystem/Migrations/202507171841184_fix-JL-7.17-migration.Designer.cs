namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class fixJL717migration : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(fixJL717migration));
        
        string IMigrationMetadata.Id
        {
            get { return "202507171841184_fix-JL-7.17-migration"; }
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
