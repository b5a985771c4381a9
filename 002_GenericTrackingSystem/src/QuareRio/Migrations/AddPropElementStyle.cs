/*
 * Migration that adds a PropElementStyles table linking each row in dbo.Prop to one element class,
 * one element size and one element style. Up builds the table and Down removes it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPropElementStyle : DbMigration
    {
        public override void Up()
        {
            // Every column is a non-nullable int, so each row needs all four references. The key
            // is generated by the database, and each foreign key column gets its own index.
            CreateTable(
                "dbo.PropElementStyles",
                c => new
                    {
                        PropElementStyleId = c.Int(nullable: false, identity: true),
                        ElementClassId = c.Int(nullable: false),
                        ElementSizeId = c.Int(nullable: false),
                        ElementStyleId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PropElementStyleId)
                .ForeignKey("dbo.ElementClasses", t => t.ElementClassId)
                .ForeignKey("dbo.ElementSizes", t => t.ElementSizeId)
                .ForeignKey("dbo.ElementStyles", t => t.ElementStyleId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.ElementClassId)
                .Index(t => t.ElementStyleId)
                .Index(t => t.ElementSizeId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // The foreign keys go first and then the indexes, so nothing still refers to the table
            // or its columns when DropTable runs.
            DropForeignKey("dbo.PropElementStyles", "PropId", "dbo.Prop");
            DropForeignKey("dbo.PropElementStyles", "ElementStyleId", "dbo.ElementStyles");
            DropForeignKey("dbo.PropElementStyles", "ElementSizeId", "dbo.ElementSizes");
            DropForeignKey("dbo.PropElementStyles", "ElementClassId", "dbo.ElementClasses");
            DropIndex("dbo.PropElementStyles", new[] { "PropId" });
            DropIndex("dbo.PropElementStyles", new[] { "ElementSizeId" });
            DropIndex("dbo.PropElementStyles", new[] { "ElementStyleId" });
            DropIndex("dbo.PropElementStyles", new[] { "ElementClassId" });
            // Rolling back deletes every stored PropElementStyles row along with the table.
            DropTable("dbo.PropElementStyles");
        }
    }
}
