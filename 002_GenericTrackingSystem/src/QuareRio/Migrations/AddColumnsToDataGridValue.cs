/*
 * Adds three columns to the DataGridValues table: a varchar text value, a required start date and
 * an optional end date.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnsToDataGridValue : DbMigration
    {
        /// <summary>
        /// The columns go onto the existing DataGridValues table, in this order.
        /// </summary>
        public override void Up()
        {
            // unicode false makes this a non-Unicode string column of at most 512 characters.
            AddColumn("dbo.DataGridValues", "DBValue", c => c.String(maxLength: 512, unicode: false));
            AddColumn("dbo.DataGridValues", "StartDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.DataGridValues", "EndDate", c => c.DateTime());
        }
        
        /// <summary>
        /// Removes the three columns in the reverse of the order Up added them.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.DataGridValues", "EndDate");
            DropColumn("dbo.DataGridValues", "StartDate");
            DropColumn("dbo.DataGridValues", "DBValue");
        }
    }
}
