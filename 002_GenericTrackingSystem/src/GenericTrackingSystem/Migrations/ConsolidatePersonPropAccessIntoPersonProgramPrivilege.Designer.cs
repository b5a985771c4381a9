namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class ConsolidatePersonPropAccessIntoPersonProgramPrivilege : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ConsolidatePersonPropAccessIntoPersonProgramPrivilege));
        
        string IMigrationMetadata.Id
        {
            get { return "202310201554501_ConsolidatePersonPropAccessIntoPersonProgramPrivilege"; }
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
