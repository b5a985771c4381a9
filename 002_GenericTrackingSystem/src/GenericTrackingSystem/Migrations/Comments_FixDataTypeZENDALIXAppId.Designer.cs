namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class Comments_FixDataTypeZENDALIXAppId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Comments_FixDataTypeZENDALIXAppId));
        
        string IMigrationMetadata.Id
        {
            get { return "202305241748368_Comments_FixDataTypeZENDALIXAppId"; }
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
