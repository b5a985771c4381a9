/*
 * Drops the table that links SubSection rows to Prop rows; Down rebuilds it with its indexes and
 * cascading foreign keys.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemoveSubSectionProps : DbMigration
    {
        public override void Up()
        {
            // The steps run in the reverse order of Down: foreign keys, then indexes, then the
            // table.
            DropForeignKey("dbo.SubSectionProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.SubSectionProps", "SubSectionId", "dbo.SubSection");
            DropIndex("dbo.SubSectionProps", new[] { "SubSectionId" });
            DropIndex("dbo.SubSectionProps", new[] { "PropId" });
            DropTable("dbo.SubSectionProps");
        }
        
        public override void Down()
        {
            // Down recreates only the table's shape; rows that Up removed are not restored.
            CreateTable(
                "dbo.SubSectionProps",
                c => new
                    {
                        SubSectionPropsId = c.Int(nullable: false, identity: true),
                        SubSectionId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SubSectionPropsId);
            
            CreateIndex("dbo.SubSectionProps", "PropId");
            CreateIndex("dbo.SubSectionProps", "SubSectionId");
            // With cascadeDelete, deleting a SubSection or Prop row also deletes its link rows.
            AddForeignKey("dbo.SubSectionProps", "SubSectionId", "dbo.SubSection", "SubSectionId", cascadeDelete: true);
            AddForeignKey("dbo.SubSectionProps", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
        }
    }
}
