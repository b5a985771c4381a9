using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
namespace QuareRio.Migrations
{
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class removesometables : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(removesometables));
        
        string IMigrationMetadata.Id
        {
            get { return "201908071615396_removesometables"; }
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
