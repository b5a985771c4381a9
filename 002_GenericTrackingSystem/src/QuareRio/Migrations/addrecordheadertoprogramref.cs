/*
 * Adds an integer RecordHeader column to ZENDALIXProgramRefs, and Down removes it.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addrecordheadertoprogramref : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so every row must hold a value for it.
            AddColumn("dbo.ZENDALIXProgramRefs", "RecordHeader", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ZENDALIXProgramRefs", "RecordHeader");
        }
    }
}
