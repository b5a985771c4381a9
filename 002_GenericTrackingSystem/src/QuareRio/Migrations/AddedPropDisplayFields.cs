namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddedPropDisplayFields : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropDisplay", "PlaceHolder", c => c.String());
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PropDisplay", "ElementTypeId", "dbo.ElementType");
        }
    }
}
