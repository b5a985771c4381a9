namespace QuareRio.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddTablePropOptions : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.DataGridHdrItems", "ColSpan", c => c.Int(nullable: false));
            AddColumn("dbo.DataGridHdrItems", "RowSpan", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.DataGridHdrItems", "RowSpan");
            DropColumn("dbo.DataGridHdrItems", "ColSpan");
        }
    }
}
