namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddEsaProgramId2AssignPartner : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddEsaProgramId2AssignPartner));
        
        string IMigrationMetadata.Id
        {
            get { return "202507091655041_AddEsaProgramId2AssignPartner"; }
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
