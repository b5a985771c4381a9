namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddFooterIdAndValidationIdsForDataGrid : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddFooterIdAndValidationIdsForDataGrid));
        
        string IMigrationMetadata.Id
        {
            get { return "202602091330527_AddFooterIdAndValidationIdsForDataGrid"; }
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
