namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class addedElementCol : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AppAnswers", "IsMultiSelect", c => c.Boolean(nullable: false));
            AddColumn("dbo.AppAnswers", "ElementType", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AppAnswers", "ElementType");
            DropColumn("dbo.AppAnswers", "IsMultiSelect");
        }
    }
}
