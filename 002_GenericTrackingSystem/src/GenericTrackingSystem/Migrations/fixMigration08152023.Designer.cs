namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class fixMigration08152023 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(fixMigration08152023));

        string IMigrationMetadata.Id
        {
            get { return "202308161815560_fixMigration08152023"; }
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
