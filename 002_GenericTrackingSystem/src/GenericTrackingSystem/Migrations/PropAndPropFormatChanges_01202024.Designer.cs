using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace GenericTrackingSystem.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class PropAndPropFormatChanges_01202024 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PropAndPropFormatChanges_01202024));

        string IMigrationMetadata.Id
        {
            get { return "202401200750374_PropAndPropFormatChanges_01202024"; }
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
