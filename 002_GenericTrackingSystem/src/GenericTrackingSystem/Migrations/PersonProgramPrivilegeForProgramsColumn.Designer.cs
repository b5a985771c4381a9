namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class PersonProgramPrivilegeForProgramsColumn : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PersonProgramPrivilegeForProgramsColumn));
        
        string IMigrationMetadata.Id
        {
            get { return "202310241335514_PersonProgramPrivilegeForProgramsColumn"; }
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
