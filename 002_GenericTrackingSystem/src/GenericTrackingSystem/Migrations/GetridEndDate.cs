/*
 * Removes end-date tracking from the schema by rebuilding the unique indexes that included an
 * end-date column and then dropping those columns, with Down restoring the old shape. Up runs in
 * three phases: it drops the affected indexes, creates their replacements, and drops the columns.
 * Index changes come before the column drops because SQL Server will not drop a column that an
 * index still uses. Down reverses the order: it adds the columns back, drops the new indexes, and
 * recreates the old ones over the restored columns.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class GetridEndDate : DbMigration
    {
        /// <summary>
        /// Applies the schema change. It runs as a single migration step, so a failure partway,
        /// such as a duplicate key below, leaves the migration unapplied.
        /// </summary>
        public override void Up()
        {
            // Every index that references an end-date column is dropped here by name. These drops
            // must come before the DropColumn calls further down.
            DropIndex("dbo.DataGridCollection", "IX_NameSection");
            DropIndex("dbo.DataType", "IX_DT_ShortName");
            DropIndex("dbo.ElementClass", "IX_EC_ShortName_Active");
            DropIndex("dbo.ElementType", "IX_ET_ShortName");
            DropIndex("dbo.DataGridProps", "IX_Prop");
            DropIndex("dbo.GridRepeatableContainerProperty", "IX_GridRepeatable");
            DropIndex("dbo.GridRepeatableProp", "IX_PropGridOrder");
            DropIndex("dbo.MailMergeFields", "IX_MMF_ReportFieldPropEnd");
            DropIndex("dbo.MailMergeReports", "IX_MMR_ReportTemplateEnd");
            // The name dropped here matches the name EF gives by default to the unnamed Email
            // index created below. That default is "IX_" followed by the column names joined with
            // underscores.
            DropIndex("dbo.People", "IX_Email");
            // Replacement unique indexes lose the date column, so uniqueness becomes stricter. Two
            // rows that shared ShortName and SectionId but differed only in EndDate were allowed
            // before and will now make this CreateIndex fail. Any such duplicates must be resolved
            // before migrating.
            CreateIndex("dbo.DataGridCollection", new[] { "ShortName", "SectionId" }, unique: true, name: "IX_NameSection");
            CreateIndex("dbo.DataType", "ShortName", unique: true, name: "IX_DT_ShortName");
            // The unique ShortName/ElementTypeId/Enddate index on ElementClass is replaced by a
            // plain non-unique index on ElementTypeId alone. The dropped ElementType ShortName
            // index is not recreated at all.
            CreateIndex("dbo.ElementClass", "ElementTypeId");
            // In three indexes, CreatedById takes the place of EndDate in the key: here, on
            // MailMergeFields and on MailMergeReports. Rows may therefore repeat the other key
            // columns only when their creator differs.
            CreateIndex("dbo.DataGridProps", new[] { "PropId", "CreatedById" }, unique: true, name: "IX_Prop");
            CreateIndex("dbo.GridRepeatableContainerProperty", new[] { "GridRepeatableId", "PropId" }, unique: true, name: "IX_GridRepeatable");
            CreateIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId", "DisplayOrder" }, unique: true, name: "IX_PropGridOrder");
            CreateIndex("dbo.MailMergeFields", new[] { "MailMergeReportId", "TemplateFieldName", "PropId", "CreatedById" }, unique: true, name: "IX_MMF_ReportFieldPropEnd");
            CreateIndex("dbo.MailMergeReports", new[] { "CustomReportId", "TemplateFileName", "CreatedById" }, unique: true, name: "IX_MMR_ReportTemplateEnd");
            // Unlike the other recreated indexes, this one takes EF's default name IX_Email. Down
            // relies on that name when it drops this index by its column list.
            CreateIndex("dbo.People", "Email", unique: true);
            // The column data is discarded here, and Down cannot bring it back.
            DropColumn("dbo.AppAnswers", "Enddate");
            DropColumn("dbo.AppScoreDataValues", "Enddate");
            DropColumn("dbo.AppScores", "Enddate");
            DropColumn("dbo.ZENDALIXProgram", "Enddate");
            DropColumn("dbo.ZENDALIXSystem", "Enddate");
            DropColumn("dbo.DataGridCollection", "EndDate");
            DropColumn("dbo.Section", "Enddate");
            DropColumn("dbo.DataGridHdrItems", "EndDate");
            DropColumn("dbo.DataGridHdr", "EndDate");
            DropColumn("dbo.Prop", "Enddate");
            DropColumn("dbo.DataType", "Enddate");
            DropColumn("dbo.ElementClass", "Enddate");
            DropColumn("dbo.ElementType", "Enddate");
            DropColumn("dbo.DataGridHdrRows", "EndDate");
            DropColumn("dbo.DataGridProps", "EndDate");
            DropColumn("dbo.DataGridRows", "EndDate");
            // DataGridValues is the only table that also loses a StartDate column.
            DropColumn("dbo.DataGridValues", "StartDate");
            DropColumn("dbo.DataGridValues", "EndDate");
            DropColumn("dbo.ZENDALIXApplication", "EndDate");
            DropColumn("dbo.GridRepeatable", "Enddate");
            DropColumn("dbo.GridRepeatableContainerProperty", "Enddate");
            DropColumn("dbo.GridRepeatableProp", "Enddate");
            DropColumn("dbo.MailMergeFields", "EndDate");
            DropColumn("dbo.MailMergeReports", "EndDate");
            DropColumn("dbo.PeoplePropValues", "Enddate");
            DropColumn("dbo.PersonProgramAccesses", "Enddate");
            DropColumn("dbo.PersonProgramPrivileges", "Enddate");
            DropColumn("dbo.PersonPropAccesses", "Enddate");
            DropColumn("dbo.PropCalcActions", "Enddate");
            DropColumn("dbo.PropCalcActionValues", "Enddate");
            DropColumn("dbo.PropCalcs", "Enddate");
            DropColumn("dbo.PropCalcProps", "Enddate");
            DropColumn("dbo.PropFormats", "Enddate");
            DropColumn("dbo.PropListCustomValues", "Enddate");
            DropColumn("dbo.PropList", "Enddate");
            DropColumn("dbo.PropListValueLUs", "Enddate");
            DropColumn("dbo.PropListValues", "Enddate");
        }
        
        /// <summary>
        /// Reverses Up. The restored columns come back empty, because their old values were lost
        /// when Up dropped them.
        /// </summary>
        public override void Down()
        {
            // The columns are re-added before any index is recreated, because the old indexes
            // include them. Each comes back as a nullable DateTime.
            AddColumn("dbo.PropListValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropListValueLUs", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropList", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropListCustomValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropFormats", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropCalcProps", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropCalcs", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropCalcActionValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.PropCalcActions", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonPropAccesses", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonProgramPrivileges", "Enddate", c => c.DateTime());
            AddColumn("dbo.PersonProgramAccesses", "Enddate", c => c.DateTime());
            AddColumn("dbo.PeoplePropValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.MailMergeReports", "EndDate", c => c.DateTime());
            AddColumn("dbo.MailMergeFields", "EndDate", c => c.DateTime());
            AddColumn("dbo.GridRepeatableProp", "Enddate", c => c.DateTime());
            AddColumn("dbo.GridRepeatableContainerProperty", "Enddate", c => c.DateTime());
            AddColumn("dbo.GridRepeatable", "Enddate", c => c.DateTime());
            AddColumn("dbo.ZENDALIXApplication", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridValues", "EndDate", c => c.DateTime());
            // StartDate is the one restored column declared non-nullable, so existing rows need a
            // value when it is added.
            AddColumn("dbo.DataGridValues", "StartDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.DataGridRows", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridProps", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridHdrRows", "EndDate", c => c.DateTime());
            AddColumn("dbo.ElementType", "Enddate", c => c.DateTime());
            AddColumn("dbo.ElementClass", "Enddate", c => c.DateTime());
            AddColumn("dbo.DataType", "Enddate", c => c.DateTime());
            AddColumn("dbo.Prop", "Enddate", c => c.DateTime());
            AddColumn("dbo.DataGridHdr", "EndDate", c => c.DateTime());
            AddColumn("dbo.DataGridHdrItems", "EndDate", c => c.DateTime());
            AddColumn("dbo.Section", "Enddate", c => c.DateTime());
            AddColumn("dbo.DataGridCollection", "EndDate", c => c.DateTime());
            AddColumn("dbo.ZENDALIXSystem", "Enddate", c => c.DateTime());
            AddColumn("dbo.ZENDALIXProgram", "Enddate", c => c.DateTime());
            AddColumn("dbo.AppScores", "Enddate", c => c.DateTime());
            AddColumn("dbo.AppScoreDataValues", "Enddate", c => c.DateTime());
            AddColumn("dbo.AppAnswers", "Enddate", c => c.DateTime());
            // This drops the new Email index through its column list, which EF resolves to the
            // default name IX_Email.
            DropIndex("dbo.People", new[] { "Email" });
            DropIndex("dbo.MailMergeReports", "IX_MMR_ReportTemplateEnd");
            DropIndex("dbo.MailMergeFields", "IX_MMF_ReportFieldPropEnd");
            DropIndex("dbo.GridRepeatableProp", "IX_PropGridOrder");
            DropIndex("dbo.GridRepeatableContainerProperty", "IX_GridRepeatable");
            DropIndex("dbo.DataGridProps", "IX_Prop");
            // The ElementTypeId index was created without a name in Up, so it is also dropped by
            // its column list.
            DropIndex("dbo.ElementClass", new[] { "ElementTypeId" });
            DropIndex("dbo.DataType", "IX_DT_ShortName");
            DropIndex("dbo.DataGridCollection", "IX_NameSection");
            // The old indexes are rebuilt with the date column back in their keys. The three
            // indexes that carried CreatedById return to their earlier keys without it. Because
            // the restored date values are all null, rows that differ only in the date column will
            // collide under these unique keys.
            CreateIndex("dbo.People", new[] { "Email", "Enddate" }, unique: true, name: "IX_Email");
            CreateIndex("dbo.MailMergeReports", new[] { "CustomReportId", "TemplateFileName", "EndDate" }, unique: true, name: "IX_MMR_ReportTemplateEnd");
            CreateIndex("dbo.MailMergeFields", new[] { "MailMergeReportId", "TemplateFieldName", "PropId", "EndDate" }, unique: true, name: "IX_MMF_ReportFieldPropEnd");
            CreateIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId", "DisplayOrder", "Enddate" }, unique: true, name: "IX_PropGridOrder");
            CreateIndex("dbo.GridRepeatableContainerProperty", new[] { "GridRepeatableId", "PropId", "Enddate" }, unique: true, name: "IX_GridRepeatable");
            CreateIndex("dbo.DataGridProps", new[] { "PropId", "EndDate" }, unique: true, name: "IX_Prop");
            // The ElementType index and the unique ElementClass index are recreated here even
            // though Up did not rebuild them, so Down restores both.
            CreateIndex("dbo.ElementType", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_ET_ShortName");
            CreateIndex("dbo.ElementClass", new[] { "ShortName", "ElementTypeId", "Enddate" }, unique: true, name: "IX_EC_ShortName_Active");
            CreateIndex("dbo.DataType", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_DT_ShortName");
            CreateIndex("dbo.DataGridCollection", new[] { "ShortName", "SectionId", "EndDate" }, unique: true, name: "IX_NameSection");
        }
    }
}
