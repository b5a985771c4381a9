/*
 * Adds a PropCalcActionTypes lookup table and an optional foreign key from PropCalcActions to it;
 * Down reverses each step.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropCalcActionType : DbMigration
    {
        public override void Up()
        {
            // Created first because the foreign key below references its identity primary key.
            CreateTable(
                "dbo.PropCalcActionTypes",
                c => new
                    {
                        PropCalcActionTypeId = c.Int(nullable: false, identity: true),
                        PropCalcActionType = c.String(),
                    })
                .PrimaryKey(t => t.PropCalcActionTypeId);
            
            // Nullable so existing rows need no type value.
            AddColumn("dbo.PropCalcActions", "PropCalcActionTypeId", c => c.Int());
            CreateIndex("dbo.PropCalcActions", "PropCalcActionTypeId");
            AddForeignKey("dbo.PropCalcActions", "PropCalcActionTypeId", "dbo.PropCalcActionTypes", "PropCalcActionTypeId");
        }
        
        public override void Down()
        {
            // The foreign key and index are removed before the column, and the column before the
            // referenced table.
            DropForeignKey("dbo.PropCalcActions", "PropCalcActionTypeId", "dbo.PropCalcActionTypes");
            DropIndex("dbo.PropCalcActions", new[] { "PropCalcActionTypeId" });
            DropColumn("dbo.PropCalcActions", "PropCalcActionTypeId");
            DropTable("dbo.PropCalcActionTypes");
        }
    }
}
