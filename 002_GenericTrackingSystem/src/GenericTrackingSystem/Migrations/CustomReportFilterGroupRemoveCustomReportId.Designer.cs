namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class CustomReportFilterGroupRemoveCustomReportId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CustomReportFilterGroupRemoveCustomReportId));
        
        string IMigrationMetadata.Id
        {
            get { return "202309221050396_CustomReportFilterGroupRemoveCustomReportId"; }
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
