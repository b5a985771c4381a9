namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddZENDALIXSystem : DbMigration
    {
        public override void Up()
        {
            // This is the root of the system, program and application hierarchy, so it has no
            // foreign key. Names allow up to 100 non-Unicode characters, and descriptions up to
            // 255.
            CreateTable(
                "dbo.ZENDALIXSystem",
                c => new
                    {
                        ZENDALIXSystemId = c.Int(nullable: false, identity: true),
                        ConceptName = c.String(nullable: false, maxLength: 100, unicode: false),
                        ConceptDescription = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.ZENDALIXSystemId);
            
        }
        
        /// <summary>
        /// This fails while any program row still references a system, so AddZENDALIXProgram must be
        /// rolled back first.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.ZENDALIXSystem");
        }
    }
}
