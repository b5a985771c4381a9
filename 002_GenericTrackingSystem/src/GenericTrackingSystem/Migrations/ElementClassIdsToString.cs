/*
 * Turns dbo.Prop.ElementClassId from an integer foreign key into a plain string column with no key
 * or index.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ElementClassIdsToString : DbMigration
    {
        public override void Up()
        {
            // The key and the index depend on the column, so both must go before its type can
            // change.
            DropForeignKey("dbo.Prop", "ElementClassId", "dbo.ElementClass");
            DropIndex("dbo.Prop", new[] { "ElementClassId" });
            AlterColumn("dbo.Prop", "ElementClassId", c => c.String());
        }
        
        public override void Down()
        {
            // This conversion fails if any stored value is not a valid integer.
            AlterColumn("dbo.Prop", "ElementClassId", c => c.Int());
            CreateIndex("dbo.Prop", "ElementClassId");
            AddForeignKey("dbo.Prop", "ElementClassId", "dbo.ElementClass", "ElementClassId");
        }
    }
}
