/*
 * A migration whose Up drops the Operator table and whose Down recreates it with an identity key
 * and a required non-Unicode name of at most 50 characters. Dropped rows are not restored.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removeoperations : DbMigration
    {
        public override void Up()
        {
            DropTable("dbo.Operator");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.Operator",
                c => new
                    {
                        OperatorId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.OperatorId);
        }
    }
}
