namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddProgramNameToAssignPartner : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddProgramNameToAssignPartner));
        
        string IMigrationMetadata.Id
        {
            get { return "202507302010208_AddProgramNameToAssignPartner"; }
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
