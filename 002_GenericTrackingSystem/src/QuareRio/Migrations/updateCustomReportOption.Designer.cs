namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
#line hidden
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class updateCustomReportOption : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(updateCustomReportOption));
        
        string IMigrationMetadata.Id
        {
            get { return "201912161641353_updateCustomReportOption"; }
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
