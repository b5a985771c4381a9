/*
 * Removes the four element tables, along with the keys and indexes that tie PropElementStyles to
 * them and to dbo.Prop; Down rebuilds the same schema in reverse order but cannot restore the rows
 * that Up deleted.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemoveElementstables : DbMigration
    {
        public override void Up()
        {
            // Foreign keys go first because SQL Server refuses to drop a table that another
            // table's foreign key still references, here ElementClasses and ElementStyles.
            DropForeignKey("dbo.PropElementStyles", "ElementClassId", "dbo.ElementClasses");
            DropForeignKey("dbo.PropElementStyles", "ElementStyleId", "dbo.ElementStyles");
            DropForeignKey("dbo.PropElementStyles", "PropId", "dbo.Prop");
            DropIndex("dbo.PropElementStyles", new[] { "ElementClassId" });
            DropIndex("dbo.PropElementStyles", new[] { "ElementStyleId" });
            DropIndex("dbo.PropElementStyles", new[] { "PropId" });
            // Once the three foreign keys are gone, dropping ElementClasses and ElementStyles
            // before PropElementStyles no longer conflicts with a reference.
            DropTable("dbo.ElementClasses");
            DropTable("dbo.ElementSizes");
            DropTable("dbo.ElementStyles");
            DropTable("dbo.PropElementStyles");
        }
        
        public override void Down()
        {
            // Tables are recreated empty and without constraints; keys and indexes are added only
            // after all four exist, since a foreign key needs both of its tables.
            CreateTable(
                "dbo.PropElementStyles",
                c => new
                    {
                        PropElementStyleId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        ElementStyleId = c.Int(nullable: false),
                        ElementClassId = c.Int(nullable: false),
                        ElementSizeId = c.Int(nullable: false),
                        HotspotPosition = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropElementStyleId);
            
            CreateTable(
                "dbo.ElementStyles",
                c => new
                    {
                        ElementStyleId = c.Int(nullable: false, identity: true),
                        ElementStyleName = c.String(),
                    })
                .PrimaryKey(t => t.ElementStyleId);
            
            CreateTable(
                "dbo.ElementSizes",
                c => new
                    {
                        ElementSizeId = c.Int(nullable: false, identity: true),
                        ElementSizeName = c.String(),
                    })
                .PrimaryKey(t => t.ElementSizeId);
            
            CreateTable(
                "dbo.ElementClasses",
                c => new
                    {
                        ElementClassId = c.Int(nullable: false, identity: true),
                        ElementClassName = c.String(),
                    })
                .PrimaryKey(t => t.ElementClassId);
            
            // ElementSizeId gets neither an index nor a foreign key, so its values are not checked
            // against dbo.ElementSizes.
            CreateIndex("dbo.PropElementStyles", "PropId");
            CreateIndex("dbo.PropElementStyles", "ElementStyleId");
            CreateIndex("dbo.PropElementStyles", "ElementClassId");
            // With cascadeDelete, deleting a row from dbo.Prop, ElementStyles or ElementClasses
            // also deletes the PropElementStyles rows that point to it.
            AddForeignKey("dbo.PropElementStyles", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.PropElementStyles", "ElementStyleId", "dbo.ElementStyles", "ElementStyleId", cascadeDelete: true);
            AddForeignKey("dbo.PropElementStyles", "ElementClassId", "dbo.ElementClasses", "ElementClassId", cascadeDelete: true);
        }
    }
}
