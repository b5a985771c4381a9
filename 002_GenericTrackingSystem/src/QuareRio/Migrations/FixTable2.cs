namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class FixTable2 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
