namespace GenericTrackingSystem.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class _7934JLAddActionColumn_WorkflowAuditLog : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_7934JLAddActionColumn_WorkflowAuditLog));
        
        string IMigrationMetadata.Id
        {
            get { return "202506122148267_7934-JL-AddActionColumn_WorkflowAuditLog"; }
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
