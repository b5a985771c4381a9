/*
 * Migration that indexes the existing ElementValidationTypeId column on ElementValidations and
 * makes it a foreign key to ElementValidationTypes.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ElementValidationTypeForeignKey : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.ElementValidations", "ElementValidationTypeId");
            AddForeignKey("dbo.ElementValidations", "ElementValidationTypeId", "dbo.ElementValidationTypes", "ElementValidationTypeId");
        }
        
        public override void Down()
        {
            // Reverses Up: removes the constraint first, then the index it was built on.
            DropForeignKey("dbo.ElementValidations", "ElementValidationTypeId", "dbo.ElementValidationTypes");
            DropIndex("dbo.ElementValidations", new[] { "ElementValidationTypeId" });
        }
    }
}
