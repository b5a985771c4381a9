/*
 * Migration that adds the ReportXmlDatas table, which holds a function code, a type string and a
 * value string, stamped with a creation date.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTableReportXmlData : DbMigration
    {
        public override void Up()
        {
            // The table has no foreign keys or extra indexes beyond its identity key, so Down only
            // needs DropTable.
            CreateTable(
                "dbo.ReportXmlDatas",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FunctionCode = c.Int(nullable: false),
                        DataType = c.String(),
                        DataValue = c.String(),
                        DateCreated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ReportXmlDatas");
        }
    }
}
