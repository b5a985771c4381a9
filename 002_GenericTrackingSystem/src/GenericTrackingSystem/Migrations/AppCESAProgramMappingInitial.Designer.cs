using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace GenericTrackingSystem.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AppCESAProgramMappingInitial : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AppCESAProgramMappingInitial));

        string IMigrationMetadata.Id
        {
            get { return "202312011542455_AppCESAProgramMappingInitial"; }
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
