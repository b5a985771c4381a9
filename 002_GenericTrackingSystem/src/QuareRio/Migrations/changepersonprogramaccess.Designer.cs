using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace QuareRio.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class changepersonprogramaccess : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(changepersonprogramaccess));
        
        string IMigrationMetadata.Id
        {
            get { return "201907301246443_changepersonprogramaccess"; }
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
