namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DataGridDeleteFix : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DataGridDeleteFix));
        
        string IMigrationMetadata.Id
        {
            get { return "202001061845401_DataGridDeleteFix"; }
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
