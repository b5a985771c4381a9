namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class DataGridDeleteFixInitial : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DataGridDeleteFixInitial));
        
        string IMigrationMetadata.Id
        {
            get { return "202001061910569_DataGridDeleteFixInitial"; }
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
