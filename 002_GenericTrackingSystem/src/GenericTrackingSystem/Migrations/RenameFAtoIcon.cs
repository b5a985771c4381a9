/*
 * Replaces the FAClass table with an IconClass table that has the same columns, and swaps Prop's
 * FAClassId and FAAlignment columns for IconClassId and IconAlignment. Up creates the new
 * structures before it drops the old ones, and Down rebuilds FAClass with its index and foreign
 * key. No data is copied, so FAClass rows and values in the dropped Prop columns are lost in
 * either direction.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RenameFAtoIcon : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index must be removed before dbo.FAClass is dropped at the end
            // of Up.
            DropForeignKey("dbo.FAClass", "ElementTypeId", "dbo.ElementType");
            DropIndex("dbo.FAClass", new[] { "ElementTypeId" });
            CreateTable(
                "dbo.IconClass",
                c => new
                    {
                        IconClassId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Prefix = c.String(),
                        Suffix = c.String(),
                        IsDefaultForDropdown = c.Boolean(nullable: false),
                        ElementTypeId = c.Int(),
                    })
                .PrimaryKey(t => t.IconClassId)
                .ForeignKey("dbo.ElementType", t => t.ElementTypeId)
                .Index(t => t.ElementTypeId);
            
            // These new columns start empty on every existing Prop row.
            AddColumn("dbo.Prop", "IconClassId", c => c.String());
            AddColumn("dbo.Prop", "IconAlignment", c => c.String());
            DropColumn("dbo.Prop", "FAClassId");
            DropColumn("dbo.Prop", "FAAlignment");
            DropTable("dbo.FAClass");
        }
        
        public override void Down()
        {
            // The recreated FAClass gets only its primary key here; its ElementTypeId index and
            // foreign key are restored last, once IconClass is gone.
            CreateTable(
                "dbo.FAClass",
                c => new
                    {
                        FAClassId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 100),
                        Prefix = c.String(),
                        Suffix = c.String(),
                        IsDefaultForDropdown = c.Boolean(nullable: false),
                        ElementTypeId = c.Int(),
                    })
                .PrimaryKey(t => t.FAClassId);
            
            AddColumn("dbo.Prop", "FAAlignment", c => c.String());
            AddColumn("dbo.Prop", "FAClassId", c => c.String());
            // The IconClass foreign key and index go first so that the table can then be dropped.
            DropForeignKey("dbo.IconClass", "ElementTypeId", "dbo.ElementType");
            DropIndex("dbo.IconClass", new[] { "ElementTypeId" });
            DropColumn("dbo.Prop", "IconAlignment");
            DropColumn("dbo.Prop", "IconClassId");
            DropTable("dbo.IconClass");
            CreateIndex("dbo.FAClass", "ElementTypeId");
            AddForeignKey("dbo.FAClass", "ElementTypeId", "dbo.ElementType", "ElementTypeId");
        }
    }
}
