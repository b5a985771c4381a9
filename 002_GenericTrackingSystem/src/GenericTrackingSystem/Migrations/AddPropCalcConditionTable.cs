/*
 * Creates a PropCalcActionConditions table and links PropCalcActionValues rows to it through an
 * optional foreign key column; Down undoes these steps in reverse order.
 */
namespace GenericTrackingSystem.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropCalcConditionTable : DbMigration
    {
        public override void Up()
        {
            // The identity key has the database assign each condition's id; both text columns
            // accept null.
            CreateTable(
                "dbo.PropCalcActionConditions",
                c => new
                    {
                        PropCalcActionConditionId = c.Int(nullable: false, identity: true),
                        ParameterConditionRef = c.String(),
                        Expression = c.String(),
                    })
                .PrimaryKey(t => t.PropCalcActionConditionId);
            
            // Nullable, so existing value rows stay valid without any condition attached.
            AddColumn("dbo.PropCalcActionValues", "PropCalcActionConditionId", c => c.Int());
            CreateIndex("dbo.PropCalcActionValues", "PropCalcActionConditionId");
            AddForeignKey("dbo.PropCalcActionValues", "PropCalcActionConditionId", "dbo.PropCalcActionConditions", "PropCalcActionConditionId");
        }
        
        public override void Down()
        {
            // The foreign key and index go before their column, and the table drops only once
            // nothing references it.
            DropForeignKey("dbo.PropCalcActionValues", "PropCalcActionConditionId", "dbo.PropCalcActionConditions");
            DropIndex("dbo.PropCalcActionValues", new[] { "PropCalcActionConditionId" });
            DropColumn("dbo.PropCalcActionValues", "PropCalcActionConditionId");
            DropTable("dbo.PropCalcActionConditions");
        }
    }
}
