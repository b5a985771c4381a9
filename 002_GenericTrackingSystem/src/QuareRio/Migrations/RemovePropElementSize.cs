/*
 * Removes the element size reference from PropElementStyles and restores it on rollback.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class RemovePropElementSize : DbMigration
    {
        public override void Up()
        {
            // The constraint and index go before the column, which cannot be dropped while they
            // still use it.
            DropForeignKey("dbo.PropElementStyles", "ElementSizeId", "dbo.ElementSizes");
            DropIndex("dbo.PropElementStyles", new[] { "ElementSizeId" });
            DropColumn("dbo.PropElementStyles", "ElementSizeId");
        }
        
        public override void Down()
        {
            // Down rebuilds in reverse order. The restored foreign key deletes rows whose element
            // size is deleted.
            AddColumn("dbo.PropElementStyles", "ElementSizeId", c => c.Int(nullable: false));
            CreateIndex("dbo.PropElementStyles", "ElementSizeId");
            AddForeignKey("dbo.PropElementStyles", "ElementSizeId", "dbo.ElementSizes", "ElementSizeId", cascadeDelete: true);
        }
    }
}
