/*
 * Up replaces the free-text validation columns on dbo.ElementValidations with an
 * ElementValidationTypeId and a Parameter string, and creates a new dbo.ElementValidationTypes
 * table for those ids. Down restores the old columns and the unique index, and drops the new table
 * and columns.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_elementValidationType : DbMigration
    {
        public override void Up()
        {
            // The unique index spans ShortName and Enddate, so it has to be dropped before those
            // columns are dropped further down.
            DropIndex("dbo.ElementValidations", "IX_EV_ShortName");
            CreateTable(
                "dbo.ElementValidationTypes",
                c => new
                    {
                        ElementValidationTypeId = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Description = c.String(),
                        Enabled = c.Boolean(nullable: false),
                        LocationId = c.Int(nullable: false),
                        Timestamp = c.DateTime(nullable: false),
                        UserId = c.Int(nullable: false),
                        Lastactivity = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ElementValidationTypeId);
            
            AddColumn("dbo.ElementValidations", "ElementValidationTypeId", c => c.Int(nullable: false));
            AddColumn("dbo.ElementValidations", "Parameter", c => c.String());
            DropColumn("dbo.ElementValidations", "ShortName");
            DropColumn("dbo.ElementValidations", "Description");
            DropColumn("dbo.ElementValidations", "RegularExpression_JavaScript");
            DropColumn("dbo.ElementValidations", "RegularExpression_SQL");
            DropColumn("dbo.ElementValidations", "Pattern");
            DropColumn("dbo.ElementValidations", "Enddate");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ElementValidations", "Enddate", c => c.DateTime());
            AddColumn("dbo.ElementValidations", "Pattern", c => c.String());
            AddColumn("dbo.ElementValidations", "RegularExpression_SQL", c => c.String());
            AddColumn("dbo.ElementValidations", "RegularExpression_JavaScript", c => c.String());
            AddColumn("dbo.ElementValidations", "Description", c => c.String());
            // ShortName comes back as non-nullable varchar(100), while Enddate comes back nullable
            // with no values.
            AddColumn("dbo.ElementValidations", "ShortName", c => c.String(nullable: false, maxLength: 100, unicode: false));
            Sql("WITH numbered AS (SELECT ShortName, ROW_NUMBER() OVER (ORDER BY (SELECT NULL)) AS rn FROM dbo.ElementValidations) UPDATE numbered SET ShortName = CAST(rn AS varchar(100))");
            DropColumn("dbo.ElementValidations", "Parameter");
            DropColumn("dbo.ElementValidations", "ElementValidationTypeId");
            DropTable("dbo.ElementValidationTypes");
            // The index is created last so that it sees the numbered ShortName values.
            CreateIndex("dbo.ElementValidations", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_EV_ShortName");
        }
    }
}
