using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace QuareRio.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class personprofilesections : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(personprofilesections));
        
        string IMigrationMetadata.Id
        {
            get { return "201907301254560_personprofilesections"; }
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
