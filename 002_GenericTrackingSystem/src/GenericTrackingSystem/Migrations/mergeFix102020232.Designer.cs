namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class mergeFix102020232 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mergeFix102020232));
        
        string IMigrationMetadata.Id
        {
            get { return "202310201517578_mergeFix10202023-2"; }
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
