namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class fixMigration912 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(fixMigration912));

        string IMigrationMetadata.Id
        {
            get { return "202309121152209_fixMigration-9.12"; }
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
