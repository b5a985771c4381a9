namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddFooterIdAndValidationIdsForDataGrid : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.GridRepeatableProp", "FooterPropId", c => c.Int());
            AddColumn("dbo.GridRepeatableProp", "FooterElementValidationIds", c => c.String());
            CreateIndex("dbo.GridRepeatableProp", "FooterPropId");
            AddForeignKey("dbo.GridRepeatableProp", "FooterPropId", "dbo.Prop", "PropId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.GridRepeatableProp", "FooterPropId", "dbo.Prop");
            DropIndex("dbo.GridRepeatableProp", new[] { "FooterPropId" });
            DropColumn("dbo.GridRepeatableProp", "FooterElementValidationIds");
            DropColumn("dbo.GridRepeatableProp", "FooterPropId");
        }
    }
}
