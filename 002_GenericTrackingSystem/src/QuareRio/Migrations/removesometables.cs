/*
 * Removes twelve tables from the dbo schema in Up and, in Down, recreates them empty together with
 * their indexes and foreign keys. Up works in three phases in a fixed order: drop foreign keys,
 * then drop the indexes on those key columns, then drop the tables. Down reverses this: it creates
 * the tables with primary keys only, then the indexes, and adds the foreign keys last, so every
 * referenced table already exists. Section, Person, Prop, UserAccessType and UserIdentity are
 * referenced but never dropped or created, so they must exist whenever Down runs.
 */
namespace QuareRio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    /// <inheritdoc />
    	public partial class removesometables : DbMigration
    	{
    		/// <inheritdoc />
    		public override void Up()
    		{
    			// Constraints go first because a table that another table's foreign key still
    			// references cannot be dropped. Each key is named by dependent table, column and
    			// principal table, and these must match how it was created. For Section, Prop,
    			// UserAccessType, UserIdentity and Person, only the dependent's constraint is
    			// removed; those principal tables remain.
    			DropForeignKey("dbo.SubSection", "SectionID", "dbo.Section");
    			DropForeignKey("dbo.SubSection", "ObjId", "dbo.Obj");
    			DropForeignKey("dbo.ObjChilds", "ObjId", "dbo.Obj");
    			DropForeignKey("dbo.OevraTixings", "ObjId", "dbo.Obj");
    			DropForeignKey("dbo.OevraTixings", "TrackingId", "dbo.Tracking");
    			DropForeignKey("dbo.Report", "TrackingId", "dbo.Tracking");
    			DropForeignKey("dbo.SectionTrackings", "SectionId", "dbo.Section");
    			DropForeignKey("dbo.SectionTrackings", "TrackingId", "dbo.Tracking");
    			DropForeignKey("dbo.UserAccesses", "PropId", "dbo.Prop");
    			DropForeignKey("dbo.UserAccesses", "UserAccessTypeId", "dbo.UserAccessType");
    			DropForeignKey("dbo.UserAccesses", "UserIdentity_Id", "dbo.UserIdentity");
    			DropForeignKey("dbo.UserNavMenuItems", "NavMenuItemsId", "dbo.NavMenuItem");
    			DropForeignKey("dbo.UserNavMenuItems", "PersonId", "dbo.Person");
    			// Each dropped index pairs with one CreateIndex in Down, so the two methods stay
    			// mirror images. For example, UserAccesses loses three single-column indexes:
    			// PropId, UserAccessTypeId and UserIdentity_Id.
    			DropIndex("dbo.SubSection", new[] { "SectionID" });
    			DropIndex("dbo.SubSection", new[] { "ObjId" });
    			DropIndex("dbo.ObjChilds", new[] { "ObjId" });
    			DropIndex("dbo.OevraTixings", new[] { "TrackingId" });
    			DropIndex("dbo.OevraTixings", new[] { "ObjId" });
    			DropIndex("dbo.Report", new[] { "TrackingId" });
    			DropIndex("dbo.SectionTrackings", new[] { "TrackingId" });
    			DropIndex("dbo.SectionTrackings", new[] { "SectionId" });
    			DropIndex("dbo.UserAccesses", new[] { "PropId" });
    			DropIndex("dbo.UserAccesses", new[] { "UserAccessTypeId" });
    			DropIndex("dbo.UserAccesses", new[] { "UserIdentity_Id" });
    			DropIndex("dbo.UserNavMenuItems", new[] { "NavMenuItemsId" });
    			DropIndex("dbo.UserNavMenuItems", new[] { "PersonId" });
    			// With no constraints left, the twelve tables are removed. Any rows they hold are
    			// lost, and Down does not restore them; it recreates only empty tables.
    			DropTable("dbo.SubSection");
    			DropTable("dbo.DataPropRule");
    			DropTable("dbo.HTMLElement");
    			DropTable("dbo.NavMenuItem");
    			DropTable("dbo.ObjChilds");
    			// Every constraint between these tables was removed above, so the order of the
    			// DropTable calls does not matter. Obj can go before OevraTixings even though that
    			// table once referenced it.
    			DropTable("dbo.Obj");
    			DropTable("dbo.OevraTixings");
    			DropTable("dbo.Tracking");
    			DropTable("dbo.Report");
    			DropTable("dbo.SectionTrackings");
    			DropTable("dbo.UserAccesses");
    			DropTable("dbo.UserNavMenuItems");
    		}
    		
    		/// <inheritdoc />
    		public override void Down()
    		{
    			// Each table is created with its columns and primary key only. Because no foreign
    			// keys exist yet, the tables can be created in any order. unicode: false yields
    			// non-Unicode string columns, and maxLength caps their length; for example,
    			// SubSectionTitle holds at most 150 characters and may be null.
    			CreateTable(
    				"dbo.SubSection",
    				c => new
    					{
    						SubSectionId = c.Int(nullable: false, identity: true),
    						ObjId = c.Int(nullable: false),
    						SectionID = c.Int(nullable: false),
    						SubSectionTitle = c.String(maxLength: 150, unicode: false),
    					})
    				.PrimaryKey(t => t.SubSectionId);
    			
    			// NavMenuItemsId will reference NavMenuItem, which is created further down. This
    			// works only because foreign keys are added after every CreateTable.
    			CreateTable(
    				"dbo.UserNavMenuItems",
    				c => new
    					{
    						UserNavMenuItemId = c.Int(nullable: false, identity: true),
    						PersonId = c.Int(nullable: false),
    						NavMenuItemsId = c.Int(nullable: false),
    					})
    				.PrimaryKey(t => t.UserNavMenuItemId);
    			
    			// The table has two identity-related columns: UserIdentityId is a required int,
    			// and UserIdentity_Id is nullable. Only UserIdentity_Id receives an index and a
    			// foreign key below.
    			CreateTable(
    				"dbo.UserAccesses",
    				c => new
    					{
    						Id = c.Int(nullable: false, identity: true),
    						PropId = c.Int(nullable: false),
    						UserAccessTypeId = c.Int(nullable: false),
    						UserIdentityId = c.Int(nullable: false),
    						UserIdentity_Id = c.Int(),
    					})
    				.PrimaryKey(t => t.Id);
    			
    			CreateTable(
    				"dbo.SectionTrackings",
    				c => new
    					{
    						SectionTrackingId = c.Int(nullable: false, identity: true),
    						TrackingId = c.Int(nullable: false),
    						SectionId = c.Int(nullable: false),
    					})
    				.PrimaryKey(t => t.SectionTrackingId);
    			
    			// ReportData is required and limited to 50 non-Unicode characters. TrackingId gets
    			// its index and its key to Tracking later in this method.
    			CreateTable(
    				"dbo.Report",
    				c => new
    					{
    						ReportId = c.Int(nullable: false, identity: true),
    						ReportData = c.String(nullable: false, maxLength: 50, unicode: false),
    						TrackingId = c.Int(nullable: false),
    					})
    				.PrimaryKey(t => t.ReportId);
    			
    			CreateTable(
    				"dbo.Tracking",
    				c => new
    					{
    						TrackingId = c.Int(nullable: false, identity: true),
    						TrackingNo = c.String(nullable: false, maxLength: 100, unicode: false),
    						Title = c.String(nullable: false, maxLength: 255, unicode: false),
    					})
    				.PrimaryKey(t => t.TrackingId);
    			
    			CreateTable(
    				"dbo.OevraTixings",
    				c => new
    					{
    						OevraTixingId = c.Int(nullable: false, identity: true),
    						TrackingId = c.Int(nullable: false),
    						ObjId = c.Int(nullable: false),
    					})
    				.PrimaryKey(t => t.OevraTixingId);
    			
    			// ObjName is declared with no length, nullability or unicode setting, so it takes
    			// the provider's defaults, unlike ObjTitle, which is required with at most 255
    			// characters.
    			CreateTable(
    				"dbo.Obj",
    				c => new
    					{
    						ObjId = c.Int(nullable: false, identity: true),
    						ObjTitle = c.String(nullable: false, maxLength: 255, unicode: false),
    						ObjName = c.String(),
    					})
    				.PrimaryKey(t => t.ObjId);
    			
    			// ChildTableName sets maxLength 50 but, unlike most strings here, no unicode flag.
    			// OrderInd is a required int.
    			CreateTable(
    				"dbo.ObjChilds",
    				c => new
    					{
    						ObjChildId = c.Int(nullable: false, identity: true),
    						ObjId = c.Int(nullable: false),
    						ChildTableName = c.String(maxLength: 50),
    						OrderInd = c.Int(nullable: false),
    					})
    				.PrimaryKey(t => t.ObjChildId);
    			
    			// NavMenuItemsId is both this table's identity key and the column name
    			// UserNavMenuItems uses to point at it, so the foreign key below maps same-named
    			// columns.
    			CreateTable(
    				"dbo.NavMenuItem",
    				c => new
    					{
    						NavMenuItemsId = c.Int(nullable: false, identity: true),
    						NavItemName = c.String(nullable: false, maxLength: 150, unicode: false),
    						DisplayName = c.String(nullable: false, maxLength: 512, unicode: false),
    						Url = c.String(nullable: false, maxLength: 512, unicode: false),
    						Display = c.Int(nullable: false),
    					})
    				.PrimaryKey(t => t.NavMenuItemsId);
    			
    			CreateTable(
    				"dbo.HTMLElement",
    				c => new
    					{
    						HTMLElementID = c.Int(nullable: false, identity: true),
    						HTMLDivID = c.String(nullable: false, maxLength: 50, unicode: false),
    						Content = c.String(nullable: false, maxLength: 255, unicode: false),
    					})
    				.PrimaryKey(t => t.HTMLElementID);
    			
    			CreateTable(
    				"dbo.DataPropRule",
    				c => new
    					{
    						DataPropRuleId = c.Int(nullable: false, identity: true),
    						PropName = c.String(nullable: false, maxLength: 100, unicode: false),
    					})
    				.PrimaryKey(t => t.DataPropRuleId);
    			
    			// There is one index per future foreign-key column. They are created after all the
    			// tables and before the keys, matching the indexes Up dropped.
    			CreateIndex("dbo.SubSection", "ObjId");
    			CreateIndex("dbo.SubSection", "SectionID");
    			CreateIndex("dbo.UserNavMenuItems", "PersonId");
    			CreateIndex("dbo.UserNavMenuItems", "NavMenuItemsId");
    			CreateIndex("dbo.UserAccesses", "UserIdentity_Id");
    			CreateIndex("dbo.UserAccesses", "UserAccessTypeId");
    			CreateIndex("dbo.UserAccesses", "PropId");
    			CreateIndex("dbo.SectionTrackings", "SectionId");
    			CreateIndex("dbo.SectionTrackings", "TrackingId");
    			CreateIndex("dbo.Report", "TrackingId");
    			CreateIndex("dbo.OevraTixings", "ObjId");
    			CreateIndex("dbo.OevraTixings", "TrackingId");
    			CreateIndex("dbo.ObjChilds", "ObjId");
    			// Most keys use cascadeDelete, so deleting a Section, Obj, Person, Tracking, Prop,
    			// UserAccessType or NavMenuItem row also deletes the rows here that point to it.
    			// For example, deleting one Tracking removes its Report, OevraTixings and
    			// SectionTrackings rows.
    			AddForeignKey("dbo.SubSection", "SectionID", "dbo.Section", "SectionId", cascadeDelete: true);
    			AddForeignKey("dbo.SubSection", "ObjId", "dbo.Obj", "ObjId", cascadeDelete: true);
    			AddForeignKey("dbo.UserNavMenuItems", "PersonId", "dbo.Person", "PersonId", cascadeDelete: true);
    			AddForeignKey("dbo.UserNavMenuItems", "NavMenuItemsId", "dbo.NavMenuItem", "NavMenuItemsId", cascadeDelete: true);
    			// This key alone has no cascadeDelete, and its column is nullable. Deleting a
    			// UserIdentity row that still has UserAccesses rows pointing to it is therefore
    			// refused rather than cascaded, and rows with a null UserIdentity_Id are not
    			// checked against UserIdentity.
    			AddForeignKey("dbo.UserAccesses", "UserIdentity_Id", "dbo.UserIdentity", "Id");
    			AddForeignKey("dbo.UserAccesses", "UserAccessTypeId", "dbo.UserAccessType", "UserAccessTypeId", cascadeDelete: true);
    			AddForeignKey("dbo.UserAccesses", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
    			AddForeignKey("dbo.SectionTrackings", "TrackingId", "dbo.Tracking", "TrackingId", cascadeDelete: true);
    			AddForeignKey("dbo.SectionTrackings", "SectionId", "dbo.Section", "SectionId", cascadeDelete: true);
    			AddForeignKey("dbo.Report", "TrackingId", "dbo.Tracking", "TrackingId", cascadeDelete: true);
    			AddForeignKey("dbo.OevraTixings", "TrackingId", "dbo.Tracking", "TrackingId", cascadeDelete: true);
    			AddForeignKey("dbo.OevraTixings", "ObjId", "dbo.Obj", "ObjId", cascadeDelete: true);
    			// Obj is the principal for three dependents: SubSection, OevraTixings and
    			// ObjChilds. Deleting one Obj row therefore removes its matching rows in all three
    			// tables.
    			AddForeignKey("dbo.ObjChilds", "ObjId", "dbo.Obj", "ObjId", cascadeDelete: true);
    		}
    	}
    }
