/*
 * Creates the FAClass table, keyed by an identity integer and optionally linked to ElementType,
 * and adds a string FAClassId column to Prop; Down undoes these steps in reverse order.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFAClass : DbMigration
    {
        public override void Up()
        {
            // ElementTypeId is nullable, so a class may have no element type; the index supports
            // lookups through the foreign key.
            CreateTable(
                "dbo.FAClass",
                c => new
                    {
                        FAClassId = c.Int(nullable: false, identity: true),
                        FAClassName = c.String(nullable: false, maxLength: 100, unicode: false),
                        FAClassDescription = c.String(),
                        FAClassExplanation = c.String(),
                        Active = c.Boolean(nullable: false),
                        ElementTypeId = c.Int(),
                    })
                .PrimaryKey(t => t.FAClassId)
                .ForeignKey("dbo.ElementType", t => t.ElementTypeId)
                .Index(t => t.ElementTypeId);
            
            AddColumn("dbo.Prop", "FAClassId", c => c.String());
        }
        
        public override void Down()
        {
            // The foreign key and its index are removed before the table they belong to is
            // dropped.
            DropForeignKey("dbo.FAClass", "ElementTypeId", "dbo.ElementType");
            DropIndex("dbo.FAClass", new[] { "ElementTypeId" });
            DropColumn("dbo.Prop", "FAClassId");
            DropTable("dbo.FAClass");
        }
    }
}
