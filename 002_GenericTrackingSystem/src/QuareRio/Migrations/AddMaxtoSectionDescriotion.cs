/*
 * Lifts the 512-character limit on the required Section.Description column and puts the limit back
 * on rollback.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddMaxtoSectionDescriotion : DbMigration
    {
        public override void Up()
        {
            // Leaving out maxLength gives the column no length limit.
            AlterColumn("dbo.Section", "Description", c => c.String(nullable: false, unicode: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Section", "Description", c => c.String(nullable: false, maxLength: 512, unicode: false));
        }
    }
}
