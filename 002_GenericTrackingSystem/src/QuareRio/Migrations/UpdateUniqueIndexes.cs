/*
 * Adds unique indexes on ShortName for four tables, with ElementClass names unique per
 * ElementTypeId, and Down undoes each step in reverse order.
 */
namespace QuareRio.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateUniqueIndexes : DbMigration {
        public override void Up() {
            DropIndex("dbo.ElementClass", new[] { "ElementTypeId" });
            AlterColumn("dbo.ElementValidations", "ShortName", c => c.String(nullable: false, unicode: false, maxLength: 100));
            CreateIndex("dbo.DataType", "ShortName", unique: true, name: "IX_DT_ShortName");
            // Each CreateIndex fails if existing rows already share the indexed values.
            CreateIndex("dbo.ElementClass", new[] { "ShortName", "ElementTypeId" }, unique: true, name: "IX_EC_ShortName_Active");
            CreateIndex("dbo.ElementType", "ShortName", unique: true, name: "IX_ET_ShortName");
            CreateIndex("dbo.ElementValidations", "ShortName", unique: true, name: "IX_EV_ShortName");
        }
        
        public override void Down() {
            // The indexes are dropped before the AlterColumn, because a column cannot be altered
            // while an index uses it.
            DropIndex("dbo.ElementValidations", "IX_EV_ShortName");
            DropIndex("dbo.ElementType", "IX_ET_ShortName");
            DropIndex("dbo.ElementClass", "IX_EC_ShortName_Active");
            DropIndex("dbo.DataType", "IX_DT_ShortName");
            AlterColumn("dbo.ElementValidations", "ShortName", c => c.String());
            CreateIndex("dbo.ElementClass", "ElementTypeId");
        }
    }
}
