/*
 * Adds a required boolean CausesValidation column to dbo.WorkflowStep, and removes it again in
 * Down.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class WorkflowStepAddCausesValidation : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.WorkflowStep", "CausesValidation", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Rolling back drops the column together with the values the steps held, and running
            // Up again does not bring them back.
            DropColumn("dbo.WorkflowStep", "CausesValidation");
        }
    }
}
