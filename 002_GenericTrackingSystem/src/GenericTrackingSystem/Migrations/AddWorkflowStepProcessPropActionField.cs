/*
 * Adds a nullable text column PropActions to dbo.WorkflowStepProcesses and drops it on rollback.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddWorkflowStepProcessPropActionField : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddWorkflowStepProcessPropActionField));
        
        public override void Up()
        {
            // c.String() with no arguments gives a nullable column with no set maximum length, so
            // existing rows simply hold NULL.
            AddColumn("dbo.WorkflowStepProcesses", "PropActions", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column loses any PropActions text stored after Up ran.
            DropColumn("dbo.WorkflowStepProcesses", "PropActions");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202205041606566_AddWorkflowStepProcessPropActionField"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // Fetches the "Target" resource string, which is the model snapshot the framework
            // compares with the current model to detect pending changes.
            get { return Resources.GetString("Target"); }
        }
    }
}
