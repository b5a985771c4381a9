namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddColPropID : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColPropID));
        
        string IMigrationMetadata.Id
        {
            get { return "201905231543515_AddColPropID"; }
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
