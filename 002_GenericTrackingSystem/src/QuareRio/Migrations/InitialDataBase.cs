/*
 * Creates the Obj table with an identity ObjId primary key, a required non-Unicode Name capped at
 * 255 characters, and a Desc string with no length or nullability set; Down drops it.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialDataBase : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Obj",
                c => new
                    {
                        ObjId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 255, unicode: false),
                        Desc = c.String(),
                    })
                .PrimaryKey(t => t.ObjId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Obj");
        }
    }
}
