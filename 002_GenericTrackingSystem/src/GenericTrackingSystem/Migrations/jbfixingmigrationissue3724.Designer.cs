using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace GenericTrackingSystem.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class jbfixingmigrationissue3724 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(jbfixingmigrationissue3724));

        string IMigrationMetadata.Id
        {
            get { return "202403071541490_jbfixingmigrationissue3724"; }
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
