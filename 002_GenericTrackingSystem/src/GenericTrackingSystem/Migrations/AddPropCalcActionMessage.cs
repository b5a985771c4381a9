/*
 * Adds two tables with Entity Framework migrations and removes them again on rollback. Up creates
 * PersonRules, which ties a person profile, a section and a PropCalc together, and
 * PropCalcActionMessages, which holds message text for a PropCalcAction. Down takes away each
 * table's foreign keys first and then the table. Neither table references the other, so the two
 * can be handled in either order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropCalcActionMessage : DbMigration
    {
        /// <summary>
        /// Both tables are new, so the non-nullable columns need no default for existing rows.
        /// </summary>
        public override void Up()
        {
            // GridRepeatableContainerPropertyId is the only nullable column, so a rule may have no
            // grid property while its other three links are required.
            CreateTable(
                "dbo.PersonRules",
                c => new
                    {
                        PersonRuleId = c.Int(nullable: false, identity: true),
                        PersonProfileId = c.Int(nullable: false),
                        SectionId = c.Int(nullable: false),
                        PropCalcId = c.Int(nullable: false),
                        GridRepeatableContainerPropertyId = c.Int(),
                        MustExecute = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.PersonRuleId)
                .ForeignKey("dbo.PropCalcs", t => t.PropCalcId)
                .ForeignKey("dbo.Section", t => t.SectionId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .ForeignKey("dbo.GridRepeatableContainerProperty", t => t.GridRepeatableContainerPropertyId);
            
            // MessageText is nullable and capped at 400 characters, so longer text is rejected by
            // the database.
            CreateTable(
                "dbo.PropCalcActionMessages",
                c => new
                    {
                        PropCalcActionMessageId = c.Int(nullable: false, identity: true),
                        PropCalcActionId = c.Int(nullable: false),
                        MessageText = c.String(maxLength: 400),
                        OnlyExecuteOnSpecificDate = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.PropCalcActionMessageId)
                .ForeignKey("dbo.PropCalcActions", t => t.PropCalcActionId);
            
        }
        
        /// <summary>
        /// Reverses Up and deletes every row stored in both tables.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.PersonRules", "PropCalcId", "dbo.PropCalcs");
            DropForeignKey("dbo.PersonRules", "SectionId", "dbo.Section");
            DropForeignKey("dbo.PersonRules", "PersonProfileId", "dbo.PersonProfile");
            DropForeignKey("dbo.PersonRules", "GridRepeatableContainerPropertyId", "dbo.GridRepeatableContainerProperty");
            DropTable("dbo.PersonRules");
            // This foreign key is removed before its table is dropped, as was done for PersonRules
            // above.
            DropForeignKey("dbo.PropCalcActionMessages", "PropCalcActionId", "dbo.PropCalcActions");
            DropTable("dbo.PropCalcActionMessages");
        }
    }
}
