namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddHTMLGroups : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddHTMLGroups));
        
        string IMigrationMetadata.Id
        {
            get { return "201905081519108_AddHTMLGroups"; }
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
