/*
 * Adds a required PropId column to PersonProps, indexes it and links it to Prop by a foreign key;
 * Down undoes these steps in reverse order.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddPropIdtoPersonPerops : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PersonProps", "PropId", c => c.Int(nullable: false));
            CreateIndex("dbo.PersonProps", "PropId");
            // The key can only be added once the column exists, and Down drops the key before the
            // column.
            AddForeignKey("dbo.PersonProps", "PropId", "dbo.Prop", "PropId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PersonProps", "PropId", "dbo.Prop");
            DropIndex("dbo.PersonProps", new[] { "PropId" });
            DropColumn("dbo.PersonProps", "PropId");
        }
    }
}
