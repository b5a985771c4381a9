namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddPropValidationPlaceholderDefault : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ElementValidations",
                c => new
                    {
                        ElementValidationId = c.Int(nullable: false, identity: true),
                        Min = c.String(),
                        Max = c.String(),
                        MinLength = c.String(),
                        MaxLength = c.String(),
                        Pattern = c.String(),
                        ErrorMessage = c.String(),
                    })
                .PrimaryKey(t => t.ElementValidationId);
            
            AddColumn("dbo.Prop", "ElementValidationId", c => c.Int());
            AddColumn("dbo.Prop", "DefaultValue", c => c.String());
            AddColumn("dbo.Prop", "PlaceHolder", c => c.String());
            CreateIndex("dbo.Prop", "ElementValidationId");
            AddForeignKey("dbo.Prop", "ElementValidationId", "dbo.ElementValidations", "ElementValidationId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Prop", "ElementValidationId", "dbo.ElementValidations");
            DropIndex("dbo.Prop", new[] { "ElementValidationId" });
            DropColumn("dbo.Prop", "PlaceHolder");
            DropColumn("dbo.Prop", "DefaultValue");
            DropColumn("dbo.Prop", "ElementValidationId");
            DropTable("dbo.ElementValidations");
        }
    }
}
