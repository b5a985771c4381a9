namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddMissingPropertiesToTabProp : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddMissingPropertiesToTabProp));

        string IMigrationMetadata.Id
        {
            get { return "202308210207346_AddMissingPropertiesToTabProp"; }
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
