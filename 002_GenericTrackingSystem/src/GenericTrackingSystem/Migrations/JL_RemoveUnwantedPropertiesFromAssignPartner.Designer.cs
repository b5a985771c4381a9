namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class JL_RemoveUnwantedPropertiesFromAssignPartner : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(JL_RemoveUnwantedPropertiesFromAssignPartner));
        
        string IMigrationMetadata.Id
        {
            get { return "202505041413011_JL_RemoveUnwantedPropertiesFromAssignPartner"; }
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
