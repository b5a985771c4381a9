/*
 * Moves the database schema forward one step in Up and back in Down, as an Entity Framework 6
 * code-based migration; the other part of this partial class supplies the migration Id and reads
 * the target model from embedded resources. Up removes the key constraints and indexes on the
 * CreatedById and LastUpdatedById audit columns of many tables. It swaps a set of unique indexes
 * that included an end-date column for plain single-column indexes, drops start/end date and
 * People_PeopleId columns, and drops four person tables. Down reverses each group in the opposite
 * order: tables, then columns, then indexes, then keys. It restores structure only, never the rows
 * or values Up removed.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class end_date_config : DbMigration
    {
        /// <summary>
        /// Works in four phases, and their order matters. First come key constraints, then indexes,
        /// then single-column indexes on parts of the dropped composite indexes, then columns, then
        /// tables. SQL Server refuses to drop a column that an index or constraint still uses, and
        /// refuses to drop a table that a foreign key still points at. Moving a DropColumn or
        /// DropTable above the steps that clear its dependencies makes the migration fail at that
        /// statement.
        /// </summary>
        public override void Up()
        {
            // The audit column itself stays in the table. Only its constraint goes, so after Up
            // the database no longer checks CreatedById and LastUpdatedById values against
            // People.PeopleId. EF6 finds the unnamed constraint by its default name, built from
            // table, principal and column, here FK_dbo.AppAnswers_dbo.People_CreatedById.
            DropForeignKey("dbo.AppAnswers", "CreatedById", "dbo.People");
            DropForeignKey("dbo.AppAnswers", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.AppScoreDataValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.AppScoreDataValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.AppScores", "CreatedById", "dbo.People");
            DropForeignKey("dbo.AppScores", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGroups", "CreatedById", "dbo.People");
            // The pairs in this list are interleaved, for example ZENDALIXProgram's CreatedById
            // key here and its LastUpdatedById key a few lines below. Each drop stands alone, so
            // the order within this key phase has no effect.
            DropForeignKey("dbo.ZENDALIXProgram", "CreatedById", "dbo.People");
            DropForeignKey("dbo.ZENDALIXSystem", "CreatedById", "dbo.People");
            DropForeignKey("dbo.ZENDALIXSystem", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.ZENDALIXProgram", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGroups", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReports", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReports", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilterGrpRptAssocs", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilters", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportFilters", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportOptions", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportOptions", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportProgramAssocs", "CreatedById", "dbo.People");
            DropForeignKey("dbo.CustomReportProgramAssocs", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridCollection", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataGridCollection", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.Section", "CreatedById", "dbo.People");
            DropForeignKey("dbo.Section", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridHdrItems", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataGridHdr", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataGridHdr", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridHdrItems", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.Prop", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataType", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataType", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.ElementClass", "CreatedById", "dbo.People");
            DropForeignKey("dbo.ElementType", "CreatedById", "dbo.People");
            DropForeignKey("dbo.ElementType", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.ElementClass", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.ElementValidations", "CreatedById", "dbo.People");
            DropForeignKey("dbo.ElementValidations", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.Prop", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridHdrRows", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataGridHdrRows", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridProps", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataGridProps", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridRows", "CreatedById", "dbo.People");
            DropForeignKey("dbo.DataGridRows", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridValues", "CreatedById", "dbo.People");
            // ZENDALIXApplication's two keys sit between the two DataGridValues keys. As with the
            // rest of this block, the position has no effect on the result.
            DropForeignKey("dbo.ZENDALIXApplication", "CreatedById", "dbo.People");
            DropForeignKey("dbo.ZENDALIXApplication", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.DataGridValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.Error", "CreatedById", "dbo.People");
            DropForeignKey("dbo.Error", "LastUpdatedById", "dbo.People");
            // This is the first of PersonProgramRepoes' four keys dropped in this block. The
            // others are on ZENDALIXProgramId, LastUpdatedById and PersonId. The table has no
            // constraints left by the time it is dropped.
            DropForeignKey("dbo.PersonProgramRepoes", "CreatedById", "dbo.People");
            // This link from PersonProgramRepoes to ZENDALIXProgram must be gone before the table is
            // dropped at the end of Up. Otherwise the drop is refused.
            DropForeignKey("dbo.PersonProgramRepoes", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropForeignKey("dbo.PersonProgramRepoes", "LastUpdatedById", "dbo.People");
            // These two keys go from Person to People, not into Person. Dropping the Person table
            // would remove them anyway. The keys that actually block dropping Person are the ones
            // pointing at it, removed here and in the PersonRules and PersonSessions blocks.
            DropForeignKey("dbo.Person", "CreatedById", "dbo.People");
            DropForeignKey("dbo.Person", "LastUpdatedById", "dbo.People");
            // This is one of three keys that reference Person, with PersonRules.PersonId and
            // PersonSessions.PersonId below. All three must be gone before Person can be dropped
            // at the end of Up.
            DropForeignKey("dbo.PersonProgramRepoes", "PersonId", "dbo.Person");
            DropForeignKey("dbo.GridRepeatable", "CreatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatable", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatableContainerProperty", "CreatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatableContainerProperty", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatableProp", "CreatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatableProp", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatableValue", "CreatedById", "dbo.People");
            DropForeignKey("dbo.GridRepeatableValue", "LastUpdatedById", "dbo.People");
            // People_PeopleId is a second link from GridRepeatableValue to People, separate from
            // the audit columns. Its key, and its index further down, must be removed before the
            // column itself is dropped.
            DropForeignKey("dbo.GridRepeatableValue", "People_PeopleId", "dbo.People");
            DropForeignKey("dbo.MailMergeFields", "CreatedById", "dbo.People");
            DropForeignKey("dbo.MailMergeFields", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.MailMergeReports", "CreatedById", "dbo.People");
            DropForeignKey("dbo.MailMergeReports", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PeopleApplications", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PeopleApplications", "LastUpdatedById", "dbo.People");
            // Same pattern as GridRepeatableValue. The People_PeopleId key must go before the
            // column is dropped from PeopleApplications.
            DropForeignKey("dbo.PeopleApplications", "People_PeopleId", "dbo.People");
            DropForeignKey("dbo.PeoplePropValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PeoplePropValues", "LastUpdatedById", "dbo.People");
            // Cleared here so that PeoplePropValues.People_PeopleId can be dropped later in Up.
            DropForeignKey("dbo.PeoplePropValues", "People_PeopleId", "dbo.People");
            DropForeignKey("dbo.PropValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PeopleSessions", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PeopleSessions", "LastUpdatedById", "dbo.People");
            // The last of the four People_PeopleId keys. All four of those columns are dropped in
            // the column phase.
            DropForeignKey("dbo.PeopleSessions", "People_PeopleId", "dbo.People");
            DropForeignKey("dbo.PersonProgramAccesses", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramAccesses", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramAccessValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramAccessValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramPrivileges", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramPrivileges", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonProgramPrivilegeValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonPrograms", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonPrograms", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonProps", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonProps", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonPropAccesses", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonPropAccesses", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonRules", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonRules", "LastUpdatedById", "dbo.People");
            // PersonRules points at Person through PersonId. Without this drop, dropping Person
            // would be refused while PersonRules still exists.
            DropForeignKey("dbo.PersonRules", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PersonSections", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonSections", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PersonSessions", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PersonSessions", "LastUpdatedById", "dbo.People");
            // This is the third and last key that references Person. After it, no constraint shown
            // in this migration points at Person.
            DropForeignKey("dbo.PersonSessions", "PersonId", "dbo.Person");
            DropForeignKey("dbo.PropCalcActions", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcActions", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcActionValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcActionValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcs", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcs", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcProps", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropCalcProps", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropDisplay", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropDisplay", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropFormats", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropFormats", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropListCustomValues", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropListCustomValues", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropList", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropList", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropListValueLUs", "CreatedById", "dbo.People");
            DropForeignKey("dbo.PropListValueLUs", "LastUpdatedById", "dbo.People");
            DropForeignKey("dbo.PropListValues", "CreatedById", "dbo.People");
            // This is the last key removed. From here on Up works on indexes, which only touch the
            // tables that own them.
            DropForeignKey("dbo.PropListValues", "LastUpdatedById", "dbo.People");
            // An index given as a column array has a default name of IX_ followed by the column
            // names joined with underscores. This call therefore drops IX_CreatedById on
            // AppAnswers, the name EF6 gave it when the index was created.
            DropIndex("dbo.AppAnswers", new[] { "CreatedById" });
            DropIndex("dbo.AppAnswers", new[] { "LastUpdatedById" });
            DropIndex("dbo.AppScoreDataValues", new[] { "CreatedById" });
            DropIndex("dbo.AppScoreDataValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.AppScores", new[] { "CreatedById" });
            DropIndex("dbo.AppScores", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportFilterGroups", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportFilterGroups", new[] { "LastUpdatedById" });
            DropIndex("dbo.ZENDALIXProgram", new[] { "CreatedById" });
            DropIndex("dbo.ZENDALIXProgram", new[] { "LastUpdatedById" });
            DropIndex("dbo.ZENDALIXSystem", new[] { "CreatedById" });
            DropIndex("dbo.ZENDALIXSystem", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportFilterGrpRptAssocs", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReports", new[] { "CreatedById" });
            DropIndex("dbo.CustomReports", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportFilters", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportFilters", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportOptions", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportOptions", new[] { "LastUpdatedById" });
            DropIndex("dbo.CustomReportProgramAssocs", new[] { "CreatedById" });
            DropIndex("dbo.CustomReportProgramAssocs", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridCollection", new[] { "CreatedById" });
            DropIndex("dbo.DataGridCollection", new[] { "LastUpdatedById" });
            DropIndex("dbo.Section", new[] { "CreatedById" });
            DropIndex("dbo.Section", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridHdrItems", new[] { "CreatedById" });
            DropIndex("dbo.DataGridHdrItems", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridHdr", new[] { "CreatedById" });
            DropIndex("dbo.DataGridHdr", new[] { "LastUpdatedById" });
            // This index is named, so it is dropped by name. Down shows it as unique over
            // ShortName, Description, ElementTypeID and Enddate. Only ElementTypeID gets a plain
            // index back, and the Enddate column of Prop stays in place.
            DropIndex("dbo.Prop", "IX_Short_Desc_Type");
            DropIndex("dbo.Prop", new[] { "CreatedById" });
            DropIndex("dbo.Prop", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataType", new[] { "CreatedById" });
            DropIndex("dbo.DataType", new[] { "LastUpdatedById" });
            DropIndex("dbo.ElementClass", new[] { "CreatedById" });
            DropIndex("dbo.ElementClass", new[] { "LastUpdatedById" });
            DropIndex("dbo.ElementType", new[] { "CreatedById" });
            DropIndex("dbo.ElementType", new[] { "LastUpdatedById" });
            DropIndex("dbo.ElementValidations", new[] { "CreatedById" });
            DropIndex("dbo.ElementValidations", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridHdrRows", new[] { "CreatedById" });
            DropIndex("dbo.DataGridHdrRows", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridProps", new[] { "CreatedById" });
            DropIndex("dbo.DataGridProps", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridRows", new[] { "CreatedById" });
            DropIndex("dbo.DataGridRows", new[] { "LastUpdatedById" });
            DropIndex("dbo.DataGridValues", new[] { "CreatedById" });
            DropIndex("dbo.DataGridValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.ZENDALIXApplication", new[] { "CreatedById" });
            DropIndex("dbo.ZENDALIXApplication", new[] { "LastUpdatedById" });
            DropIndex("dbo.Error", new[] { "CreatedById" });
            DropIndex("dbo.Error", new[] { "LastUpdatedById" });
            // These indexes belong to a table that is dropped at the end of Up, which would remove
            // them anyway. Dropping them explicitly matches the CreateIndex calls Down issues for
            // the same table.
            DropIndex("dbo.PersonProgramRepoes", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PersonProgramRepoes", new[] { "PersonId" });
            DropIndex("dbo.PersonProgramRepoes", new[] { "CreatedById" });
            DropIndex("dbo.PersonProgramRepoes", new[] { "LastUpdatedById" });
            DropIndex("dbo.Person", new[] { "CreatedById" });
            DropIndex("dbo.Person", new[] { "LastUpdatedById" });
            DropIndex("dbo.GridRepeatable", new[] { "CreatedById" });
            DropIndex("dbo.GridRepeatable", new[] { "LastUpdatedById" });
            DropIndex("dbo.GridRepeatableContainerProperty", new[] { "CreatedById" });
            DropIndex("dbo.GridRepeatableContainerProperty", new[] { "LastUpdatedById" });
            DropIndex("dbo.GridRepeatableProp", new[] { "CreatedById" });
            DropIndex("dbo.GridRepeatableProp", new[] { "LastUpdatedById" });
            // Down shows this unique index covering GridRepeatableContainerPropertyId, PropId,
            // ZENDALIXApplicationId, Row and EndDate. It must go before EndDate is dropped below.
            // Three of its columns get plain indexes back; Row and EndDate do not.
            DropIndex("dbo.GridRepeatableValue", "IX_GridPropAndProp");
            DropIndex("dbo.GridRepeatableValue", new[] { "CreatedById" });
            DropIndex("dbo.GridRepeatableValue", new[] { "LastUpdatedById" });
            // This must be dropped before GridRepeatableValue.People_PeopleId. SQL Server refuses
            // to drop a column an index still uses.
            DropIndex("dbo.GridRepeatableValue", new[] { "People_PeopleId" });
            DropIndex("dbo.MailMergeFields", new[] { "CreatedById" });
            DropIndex("dbo.MailMergeFields", new[] { "LastUpdatedById" });
            DropIndex("dbo.MailMergeReports", new[] { "CreatedById" });
            DropIndex("dbo.MailMergeReports", new[] { "LastUpdatedById" });
            DropIndex("dbo.PeopleApplications", new[] { "CreatedById" });
            DropIndex("dbo.PeopleApplications", new[] { "LastUpdatedById" });
            DropIndex("dbo.PeopleApplications", new[] { "People_PeopleId" });
            DropIndex("dbo.PeoplePropValues", new[] { "CreatedById" });
            DropIndex("dbo.PeoplePropValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.PeoplePropValues", new[] { "People_PeopleId" });
            DropIndex("dbo.PropValues", new[] { "CreatedById" });
            DropIndex("dbo.PropValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.PeopleSessions", new[] { "CreatedById" });
            DropIndex("dbo.PeopleSessions", new[] { "LastUpdatedById" });
            DropIndex("dbo.PeopleSessions", new[] { "People_PeopleId" });
            DropIndex("dbo.PersonProgramAccesses", new[] { "CreatedById" });
            DropIndex("dbo.PersonProgramAccesses", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonProgramAccessValues", new[] { "CreatedById" });
            DropIndex("dbo.PersonProgramAccessValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonProgramPrivileges", new[] { "CreatedById" });
            DropIndex("dbo.PersonProgramPrivileges", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "CreatedById" });
            DropIndex("dbo.PersonProgramPrivilegeValues", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonPrograms", new[] { "CreatedById" });
            DropIndex("dbo.PersonPrograms", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonProps", new[] { "CreatedById" });
            DropIndex("dbo.PersonProps", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonPropAccesses", new[] { "CreatedById" });
            DropIndex("dbo.PersonPropAccesses", new[] { "LastUpdatedById" });
            // These PersonId indexes, and the one on PersonSessions below, sit on tables that Up
            // drops.
            DropIndex("dbo.PersonRules", new[] { "PersonId" });
            DropIndex("dbo.PersonRules", new[] { "CreatedById" });
            DropIndex("dbo.PersonRules", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonSections", new[] { "CreatedById" });
            DropIndex("dbo.PersonSections", new[] { "LastUpdatedById" });
            DropIndex("dbo.PersonSessions", new[] { "PersonId" });
            DropIndex("dbo.PersonSessions", new[] { "CreatedById" });
            DropIndex("dbo.PersonSessions", new[] { "LastUpdatedById" });
            // Down shows this unique index on ShortName and Enddate. Up creates no replacement for
            // it, so after Up two PropCalcActions rows may share both values.
            DropIndex("dbo.PropCalcActions", "IX_PCA_ShortName");
            DropIndex("dbo.PropCalcActions", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcActions", new[] { "LastUpdatedById" });
            // This index was unique over PropCalcId, Value and Enddate. Only PropCalcId is indexed
            // again below; the Value column is no longer covered by any index this migration
            // creates.
            DropIndex("dbo.PropCalcActionValues", "IX_PCA_PropCalcAndValue");
            DropIndex("dbo.PropCalcActionValues", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcActionValues", new[] { "LastUpdatedById" });
            // This index was unique over PropId, PropCalcActionId and Enddate. Both id columns get
            // their own non-unique index, so lookups on each stay indexed but the combination is
            // no longer unique.
            DropIndex("dbo.PropCalcs", "IX_PCA_PropAndAction");
            DropIndex("dbo.PropCalcs", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcs", new[] { "LastUpdatedById" });
            // This index was unique over PropCalcId, PropId and Enddate. Each id gets a
            // single-column index in the creation block below.
            DropIndex("dbo.PropCalcProps", "IX_PCA_PropCalcAndProp");
            DropIndex("dbo.PropCalcProps", new[] { "CreatedById" });
            DropIndex("dbo.PropCalcProps", new[] { "LastUpdatedById" });
            // This index was unique over PropId, ZENDALIXProgramId and Enddate. The Enddate column
            // of PropDisplay is not dropped, only the uniqueness rule over it.
            DropIndex("dbo.PropDisplay", "IX_PropProgram");
            DropIndex("dbo.PropDisplay", new[] { "CreatedById" });
            DropIndex("dbo.PropDisplay", new[] { "LastUpdatedById" });
            // This index was unique over SectionId, PropId and Enddate. Both ids are indexed again
            // separately below.
            DropIndex("dbo.PropFormats", "IX_SectAndProp");
            DropIndex("dbo.PropFormats", new[] { "CreatedById" });
            DropIndex("dbo.PropFormats", new[] { "LastUpdatedById" });
            // IX_Unique_Custom_List spans CustomText, ZENDALIXApplicationId, PropId and Enddate. Only
            // ZENDALIXApplicationId and PropId get plain indexes back below.
            DropIndex("dbo.PropListCustomValues", "IX_Unique_Custom_List");
            // The audit-column indexes on PropListCustomValues go the same way as on every other
            // table in this block.
            DropIndex("dbo.PropListCustomValues", new[] { "CreatedById" });
            DropIndex("dbo.PropListCustomValues", new[] { "LastUpdatedById" });
            // This index was unique over ShortName and Enddate. Like IX_PCA_ShortName it has no
            // replacement, so duplicate ShortName and Enddate pairs in PropList are accepted after
            // Up.
            DropIndex("dbo.PropList", "IX_ShortName");
            DropIndex("dbo.PropList", new[] { "CreatedById" });
            DropIndex("dbo.PropList", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropListValueLUs", new[] { "CreatedById" });
            DropIndex("dbo.PropListValueLUs", new[] { "LastUpdatedById" });
            DropIndex("dbo.PropListValues", new[] { "CreatedById" });
            DropIndex("dbo.PropListValues", new[] { "LastUpdatedById" });
            // These new indexes are non-unique and get default names such as IX_ElementTypeID.
            // Each covers one column that was part of a composite unique index dropped above. Down
            // drops them again before restoring the composites.
            CreateIndex("dbo.Prop", "ElementTypeID");
            // Three separate indexes replace the five-column IX_GridPropAndProp. A query filtering
            // on all three columns now has to use one of these indexes rather than a single
            // covering one.
            CreateIndex("dbo.GridRepeatableValue", "GridRepeatableContainerPropertyId");
            CreateIndex("dbo.GridRepeatableValue", "PropId");
            CreateIndex("dbo.GridRepeatableValue", "ZENDALIXApplicationId");
            // This indexes the one column of IX_PCA_PropCalcAndValue that is kept as an index.
            // Value and Enddate are left unindexed.
            CreateIndex("dbo.PropCalcActionValues", "PropCalcId");
            CreateIndex("dbo.PropCalcs", "PropId");
            CreateIndex("dbo.PropCalcs", "PropCalcActionId");
            CreateIndex("dbo.PropCalcProps", "PropCalcId");
            CreateIndex("dbo.PropCalcProps", "PropId");
            // PropDisplay's two ids, and the pairs below for PropFormats and PropListCustomValues,
            // each come from one dropped composite index.
            CreateIndex("dbo.PropDisplay", "PropId");
            CreateIndex("dbo.PropDisplay", "ZENDALIXProgramId");
            CreateIndex("dbo.PropFormats", "SectionId");
            CreateIndex("dbo.PropFormats", "PropId");
            CreateIndex("dbo.PropListCustomValues", "ZENDALIXApplicationId");
            CreateIndex("dbo.PropListCustomValues", "PropId");
            // Every StartDate and EndDate value in GridRepeatableValue is lost here. Down can add
            // the columns back but not the values.
            DropColumn("dbo.GridRepeatableValue", "StartDate");
            // This only works because IX_GridPropAndProp, which includes this column, was dropped
            // in the index phase. The name is EndDate here, while PropValues spells its column
            // Enddate; each string has to match its own table.
            DropColumn("dbo.GridRepeatableValue", "EndDate");
            // This needs both the People_PeopleId key and the People_PeopleId index on this table
            // gone first. Both were removed earlier in Up.
            DropColumn("dbo.GridRepeatableValue", "People_PeopleId");
            // Same preconditions as GridRepeatableValue: the key and index on People_PeopleId were
            // dropped earlier in Up.
            DropColumn("dbo.PeopleApplications", "People_PeopleId");
            DropColumn("dbo.PeoplePropValues", "People_PeopleId");
            // PropValues loses both date columns. The named unique indexes on other tables keep
            // their Enddate columns; only those indexes were removed.
            DropColumn("dbo.PropValues", "StartDate");
            DropColumn("dbo.PropValues", "Enddate");
            DropColumn("dbo.PeopleSessions", "People_PeopleId");
            // PersonProgramRepoes goes first. Its keys to Person, ZENDALIXProgram and People are
            // already gone, so any remaining order of these four drops would also work. All rows
            // in these tables are lost.
            DropTable("dbo.PersonProgramRepoes");
            DropTable("dbo.Person");
            DropTable("dbo.PersonRules");
            DropTable("dbo.PersonSessions");
        }
        
        /// <summary>
        /// Rebuilds in the reverse order of Up. Tables and columns must exist before indexes can
        /// name them, and indexes go before keys. Every table and column recreated here starts
        /// without the data Up removed. Unique indexes that Up dropped can fail to come back if
        /// rows written since then break them.
        /// </summary>
        public override void Down()
        {
            // This table is created with only its primary key. Its PersonId key to Person and its
            // audit keys are added at the end of Down. Identity numbering starts over in the new
            // table, so the first row inserted gets PersonSessionId 1 whatever ids existed before
            // Up.
            CreateTable(
                "dbo.PersonSessions",
                c => new
                    {
                        PersonSessionId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        RevokedOn = c.DateTime(nullable: false),
                        KickedOn = c.DateTime(),
                        KickedSessionId = c.Guid(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                        Enddate = c.DateTime(),
                    })
                .PrimaryKey(t => t.PersonSessionId);
            
            // Like PersonSessions, this table is recreated empty, and its CanValidate and
            // CanFinalized flags are non-null booleans. Its keys to Person and People are attached
            // only after all indexes exist.
            CreateTable(
                "dbo.PersonRules",
                c => new
                    {
                        PersonRulesId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        CanValidate = c.Boolean(nullable: false),
                        CanFinalized = c.Boolean(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                        Enddate = c.DateTime(),
                    })
                .PrimaryKey(t => t.PersonRulesId);
            
            // Person is created here before any key points at it. unicode: false with maxLength
            // 150 makes each of the four text columns a non-Unicode string of at most 150
            // characters, and all four are required.
            CreateTable(
                "dbo.Person",
                c => new
                    {
                        PersonId = c.Int(nullable: false, identity: true),
                        PersonUUID = c.String(nullable: false, maxLength: 150, unicode: false),
                        PersonAlias = c.String(nullable: false, maxLength: 150, unicode: false),
                        PersonEmail = c.String(nullable: false, maxLength: 150, unicode: false),
                        PersonName = c.String(nullable: false, maxLength: 150, unicode: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                        Enddate = c.DateTime(),
                    })
                .PrimaryKey(t => t.PersonId);
            
            // Recreated empty. Its key to ZENDALIXProgram requires that table to still exist when Down
            // runs.
            CreateTable(
                "dbo.PersonProgramRepoes",
                c => new
                    {
                        PersonProgramRepoId = c.Int(nullable: false, identity: true),
                        PersonId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        CreatedById = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        LastUpdatedById = c.Int(nullable: false),
                        LastUpdatedDate = c.DateTime(nullable: false),
                        Enddate = c.DateTime(),
                    })
                .PrimaryKey(t => t.PersonProgramRepoId);
            
            // Each People_PeopleId column comes back nullable, so it can be added to a table that
            // already has rows. Those rows hold null. The key added later accepts them, because
            // null values are not checked against People.
            AddColumn("dbo.PeopleSessions", "People_PeopleId", c => c.Int());
            // Existing PropValues rows get null here. The Enddate values Up dropped are not
            // recovered.
            AddColumn("dbo.PropValues", "Enddate", c => c.DateTime());
            // StartDate is restored as non-null. Whatever value existing rows receive, it is not
            // the date they held before Up.
            AddColumn("dbo.PropValues", "StartDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.PeoplePropValues", "People_PeopleId", c => c.Int());
            AddColumn("dbo.PeopleApplications", "People_PeopleId", c => c.Int());
            AddColumn("dbo.GridRepeatableValue", "People_PeopleId", c => c.Int());
            // EndDate has to exist before IX_GridPropAndProp is recreated, because that index
            // includes it. Every existing row starts with EndDate null.
            AddColumn("dbo.GridRepeatableValue", "EndDate", c => c.DateTime());
            AddColumn("dbo.GridRepeatableValue", "StartDate", c => c.DateTime(nullable: false));
            // These drops remove the plain single-column indexes Up created. That clears those
            // columns before the composite unique indexes that cover them are rebuilt below.
            DropIndex("dbo.PropListCustomValues", new[] { "PropId" });
            DropIndex("dbo.PropListCustomValues", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.PropFormats", new[] { "PropId" });
            DropIndex("dbo.PropFormats", new[] { "SectionId" });
            DropIndex("dbo.PropDisplay", new[] { "ZENDALIXProgramId" });
            DropIndex("dbo.PropDisplay", new[] { "PropId" });
            DropIndex("dbo.PropCalcProps", new[] { "PropId" });
            DropIndex("dbo.PropCalcProps", new[] { "PropCalcId" });
            DropIndex("dbo.PropCalcs", new[] { "PropCalcActionId" });
            DropIndex("dbo.PropCalcs", new[] { "PropId" });
            DropIndex("dbo.PropCalcActionValues", new[] { "PropCalcId" });
            DropIndex("dbo.GridRepeatableValue", new[] { "ZENDALIXApplicationId" });
            DropIndex("dbo.GridRepeatableValue", new[] { "PropId" });
            DropIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId" });
            // This is the last of the indexes Up added. From here on Down restores the indexes Up
            // removed.
            DropIndex("dbo.Prop", new[] { "ElementTypeID" });
            // Indexes given by column get the default IX_ names, so each CreateIndex here rebuilds
            // exactly the name Up dropped.
            CreateIndex("dbo.PropListValues", "LastUpdatedById");
            CreateIndex("dbo.PropListValues", "CreatedById");
            CreateIndex("dbo.PropListValueLUs", "LastUpdatedById");
            CreateIndex("dbo.PropListValueLUs", "CreatedById");
            CreateIndex("dbo.PropList", "LastUpdatedById");
            CreateIndex("dbo.PropList", "CreatedById");
            // Any two PropList rows written after Up with the same ShortName and the same Enddate
            // make this CreateIndex fail. On SQL Server two nulls count as equal in a unique
            // index, so two rows named A, both with no Enddate, collide.
            CreateIndex("dbo.PropList", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_ShortName");
            CreateIndex("dbo.PropListCustomValues", "LastUpdatedById");
            CreateIndex("dbo.PropListCustomValues", "CreatedById");
            // Four columns form the unique key here. A repeated CustomText for the same
            // application, prop and Enddate, inserted while the index was absent, stops Down at
            // this line.
            CreateIndex("dbo.PropListCustomValues", new[] { "CustomText", "ZENDALIXApplicationId", "PropId", "Enddate" }, unique: true, name: "IX_Unique_Custom_List");
            CreateIndex("dbo.PropFormats", "LastUpdatedById");
            CreateIndex("dbo.PropFormats", "CreatedById");
            // The uniqueness of SectionId, PropId and Enddate is checked against all rows present
            // when this runs, including rows added after Up.
            CreateIndex("dbo.PropFormats", new[] { "SectionId", "PropId", "Enddate" }, unique: true, name: "IX_SectAndProp");
            CreateIndex("dbo.PropDisplay", "LastUpdatedById");
            CreateIndex("dbo.PropDisplay", "CreatedById");
            // This fails if rows added after Up repeat a PropId and ZENDALIXProgramId pair with
            // the same Enddate.
            CreateIndex("dbo.PropDisplay", new[] { "PropId", "ZENDALIXProgramId", "Enddate" }, unique: true, name: "IX_PropProgram");
            CreateIndex("dbo.PropCalcProps", "LastUpdatedById");
            CreateIndex("dbo.PropCalcProps", "CreatedById");
            CreateIndex("dbo.PropCalcProps", new[] { "PropCalcId", "PropId", "Enddate" }, unique: true, name: "IX_PCA_PropCalcAndProp");
            CreateIndex("dbo.PropCalcs", "LastUpdatedById");
            CreateIndex("dbo.PropCalcs", "CreatedById");
            // This rebuilds the rule that a prop has at most one calc action per Enddate value.
            // Existing duplicates of that triple stop Down here.
            CreateIndex("dbo.PropCalcs", new[] { "PropId", "PropCalcActionId", "Enddate" }, unique: true, name: "IX_PCA_PropAndAction");
            CreateIndex("dbo.PropCalcActionValues", "LastUpdatedById");
            CreateIndex("dbo.PropCalcActionValues", "CreatedById");
            CreateIndex("dbo.PropCalcActionValues", new[] { "PropCalcId", "Value", "Enddate" }, unique: true, name: "IX_PCA_PropCalcAndValue");
            CreateIndex("dbo.PropCalcActions", "LastUpdatedById");
            CreateIndex("dbo.PropCalcActions", "CreatedById");
            // This mirrors IX_ShortName on PropList: ShortName must be unique for each Enddate
            // value once it is rebuilt.
            CreateIndex("dbo.PropCalcActions", new[] { "ShortName", "Enddate" }, unique: true, name: "IX_PCA_ShortName");
            CreateIndex("dbo.PersonSessions", "LastUpdatedById");
            CreateIndex("dbo.PersonSessions", "CreatedById");
            // These indexes are created on the empty tables built at the top of Down, so they
            // cannot fail on data.
            CreateIndex("dbo.PersonSessions", "PersonId");
            CreateIndex("dbo.PersonSections", "LastUpdatedById");
            CreateIndex("dbo.PersonSections", "CreatedById");
            CreateIndex("dbo.PersonRules", "LastUpdatedById");
            CreateIndex("dbo.PersonRules", "CreatedById");
            CreateIndex("dbo.PersonRules", "PersonId");
            CreateIndex("dbo.PersonPropAccesses", "LastUpdatedById");
            CreateIndex("dbo.PersonPropAccesses", "CreatedById");
            CreateIndex("dbo.PersonProps", "LastUpdatedById");
            CreateIndex("dbo.PersonProps", "CreatedById");
            CreateIndex("dbo.PersonPrograms", "LastUpdatedById");
            CreateIndex("dbo.PersonPrograms", "CreatedById");
            CreateIndex("dbo.PersonProgramPrivilegeValues", "LastUpdatedById");
            CreateIndex("dbo.PersonProgramPrivilegeValues", "CreatedById");
            CreateIndex("dbo.PersonProgramPrivileges", "LastUpdatedById");
            CreateIndex("dbo.PersonProgramPrivileges", "CreatedById");
            CreateIndex("dbo.PersonProgramAccessValues", "LastUpdatedById");
            CreateIndex("dbo.PersonProgramAccessValues", "CreatedById");
            CreateIndex("dbo.PersonProgramAccesses", "LastUpdatedById");
            CreateIndex("dbo.PersonProgramAccesses", "CreatedById");
            // This runs after People_PeopleId was added back to PeopleSessions. In the other order
            // the column would not exist yet.
            CreateIndex("dbo.PeopleSessions", "People_PeopleId");
            CreateIndex("dbo.PeopleSessions", "LastUpdatedById");
            CreateIndex("dbo.PeopleSessions", "CreatedById");
            CreateIndex("dbo.PropValues", "LastUpdatedById");
            CreateIndex("dbo.PropValues", "CreatedById");
            CreateIndex("dbo.PeoplePropValues", "People_PeopleId");
            CreateIndex("dbo.PeoplePropValues", "LastUpdatedById");
            CreateIndex("dbo.PeoplePropValues", "CreatedById");
            CreateIndex("dbo.PeopleApplications", "People_PeopleId");
            CreateIndex("dbo.PeopleApplications", "LastUpdatedById");
            CreateIndex("dbo.PeopleApplications", "CreatedById");
            CreateIndex("dbo.MailMergeReports", "LastUpdatedById");
            CreateIndex("dbo.MailMergeReports", "CreatedById");
            CreateIndex("dbo.MailMergeFields", "LastUpdatedById");
            CreateIndex("dbo.MailMergeFields", "CreatedById");
            CreateIndex("dbo.GridRepeatableValue", "People_PeopleId");
            CreateIndex("dbo.GridRepeatableValue", "LastUpdatedById");
            CreateIndex("dbo.GridRepeatableValue", "CreatedById");
            // EndDate was re-added with null in every row. Rows that differed only by EndDate
            // before Up, for example a closed and a current value for the same container, prop,
            // application and Row, now collide and make this unique index fail.
            CreateIndex("dbo.GridRepeatableValue", new[] { "GridRepeatableContainerPropertyId", "PropId", "ZENDALIXApplicationId", "Row", "EndDate" }, unique: true, name: "IX_GridPropAndProp");
            CreateIndex("dbo.GridRepeatableProp", "LastUpdatedById");
            CreateIndex("dbo.GridRepeatableProp", "CreatedById");
            CreateIndex("dbo.GridRepeatableContainerProperty", "LastUpdatedById");
            CreateIndex("dbo.GridRepeatableContainerProperty", "CreatedById");
            CreateIndex("dbo.GridRepeatable", "LastUpdatedById");
            CreateIndex("dbo.GridRepeatable", "CreatedById");
            // Person and PersonProgramRepoes get back the same default-named indexes Up dropped
            // from them.
            CreateIndex("dbo.Person", "LastUpdatedById");
            CreateIndex("dbo.Person", "CreatedById");
            CreateIndex("dbo.PersonProgramRepoes", "LastUpdatedById");
            CreateIndex("dbo.PersonProgramRepoes", "CreatedById");
            CreateIndex("dbo.PersonProgramRepoes", "PersonId");
            CreateIndex("dbo.PersonProgramRepoes", "ZENDALIXProgramId");
            CreateIndex("dbo.Error", "LastUpdatedById");
            CreateIndex("dbo.Error", "CreatedById");
            CreateIndex("dbo.ZENDALIXApplication", "LastUpdatedById");
            CreateIndex("dbo.ZENDALIXApplication", "CreatedById");
            CreateIndex("dbo.DataGridValues", "LastUpdatedById");
            CreateIndex("dbo.DataGridValues", "CreatedById");
            CreateIndex("dbo.DataGridRows", "LastUpdatedById");
            CreateIndex("dbo.DataGridRows", "CreatedById");
            CreateIndex("dbo.DataGridProps", "LastUpdatedById");
            CreateIndex("dbo.DataGridProps", "CreatedById");
            CreateIndex("dbo.DataGridHdrRows", "LastUpdatedById");
            CreateIndex("dbo.DataGridHdrRows", "CreatedById");
            CreateIndex("dbo.ElementValidations", "LastUpdatedById");
            CreateIndex("dbo.ElementValidations", "CreatedById");
            CreateIndex("dbo.ElementType", "LastUpdatedById");
            CreateIndex("dbo.ElementType", "CreatedById");
            CreateIndex("dbo.ElementClass", "LastUpdatedById");
            CreateIndex("dbo.ElementClass", "CreatedById");
            CreateIndex("dbo.DataType", "LastUpdatedById");
            CreateIndex("dbo.DataType", "CreatedById");
            CreateIndex("dbo.Prop", "LastUpdatedById");
            CreateIndex("dbo.Prop", "CreatedById");
            // The rebuilt unique index lets the same ShortName, Description and ElementTypeID
            // appear once for each Enddate value. Rows added after Up that break that rule stop
            // Down here.
            CreateIndex("dbo.Prop", new[] { "ShortName", "Description", "ElementTypeID", "Enddate" }, unique: true, name: "IX_Short_Desc_Type");
            CreateIndex("dbo.DataGridHdr", "LastUpdatedById");
            CreateIndex("dbo.DataGridHdr", "CreatedById");
            CreateIndex("dbo.DataGridHdrItems", "LastUpdatedById");
            CreateIndex("dbo.DataGridHdrItems", "CreatedById");
            CreateIndex("dbo.Section", "LastUpdatedById");
            CreateIndex("dbo.Section", "CreatedById");
            CreateIndex("dbo.DataGridCollection", "LastUpdatedById");
            CreateIndex("dbo.DataGridCollection", "CreatedById");
            CreateIndex("dbo.CustomReportProgramAssocs", "LastUpdatedById");
            CreateIndex("dbo.CustomReportProgramAssocs", "CreatedById");
            CreateIndex("dbo.CustomReportOptions", "LastUpdatedById");
            CreateIndex("dbo.CustomReportOptions", "CreatedById");
            CreateIndex("dbo.CustomReportFilters", "LastUpdatedById");
            CreateIndex("dbo.CustomReportFilters", "CreatedById");
            CreateIndex("dbo.CustomReports", "LastUpdatedById");
            CreateIndex("dbo.CustomReports", "CreatedById");
            CreateIndex("dbo.CustomReportFilterGrpRptAssocs", "LastUpdatedById");
            CreateIndex("dbo.CustomReportFilterGrpRptAssocs", "CreatedById");
            CreateIndex("dbo.ZENDALIXSystem", "LastUpdatedById");
            CreateIndex("dbo.ZENDALIXSystem", "CreatedById");
            CreateIndex("dbo.ZENDALIXProgram", "LastUpdatedById");
            CreateIndex("dbo.ZENDALIXProgram", "CreatedById");
            CreateIndex("dbo.CustomReportFilterGroups", "LastUpdatedById");
            CreateIndex("dbo.CustomReportFilterGroups", "CreatedById");
            CreateIndex("dbo.AppScores", "LastUpdatedById");
            CreateIndex("dbo.AppScores", "CreatedById");
            CreateIndex("dbo.AppScoreDataValues", "LastUpdatedById");
            CreateIndex("dbo.AppScoreDataValues", "CreatedById");
            CreateIndex("dbo.AppAnswers", "LastUpdatedById");
            CreateIndex("dbo.AppAnswers", "CreatedById");
            // From here each audit key points back at People.PeopleId. SQL Server checks existing
            // rows when a key is added, so any CreatedById or LastUpdatedById value written after
            // Up with no matching People row makes this step fail.
            AddForeignKey("dbo.PropListValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropListValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropListValueLUs", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropListValueLUs", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropList", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropList", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropListCustomValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropListCustomValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropFormats", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropFormats", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropDisplay", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropDisplay", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcProps", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcProps", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcs", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcs", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcActionValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcActionValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcActions", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropCalcActions", "CreatedById", "dbo.People", "PeopleId");
            // Both Person and PersonSessions were recreated empty, so this key cannot be violated
            // by existing data.
            AddForeignKey("dbo.PersonSessions", "PersonId", "dbo.Person", "PersonId");
            AddForeignKey("dbo.PersonSessions", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonSessions", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonSections", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonSections", "CreatedById", "dbo.People", "PeopleId");
            // This is the same situation as PersonSessions: PersonRules and Person are both new
            // and empty, so the check passes.
            AddForeignKey("dbo.PersonRules", "PersonId", "dbo.Person", "PersonId");
            AddForeignKey("dbo.PersonRules", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonRules", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonPropAccesses", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonPropAccesses", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProps", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProps", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonPrograms", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonPrograms", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramPrivilegeValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramPrivilegeValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramPrivileges", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramPrivileges", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramAccessValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramAccessValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramAccesses", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramAccesses", "CreatedById", "dbo.People", "PeopleId");
            // Existing PeopleSessions rows hold null in People_PeopleId since the column was just
            // re-added, so this key is accepted. Only rows inserted after this point can be
            // rejected by it.
            AddForeignKey("dbo.PeopleSessions", "People_PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeopleSessions", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeopleSessions", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PropValues", "CreatedById", "dbo.People", "PeopleId");
            // This key is accepted on existing rows for the same reason as on PeopleSessions: the
            // column was re-added as all nulls.
            AddForeignKey("dbo.PeoplePropValues", "People_PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeoplePropValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeoplePropValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeopleApplications", "People_PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeopleApplications", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PeopleApplications", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.MailMergeReports", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.MailMergeReports", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.MailMergeFields", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.MailMergeFields", "CreatedById", "dbo.People", "PeopleId");
            // This restores the last of the four People_PeopleId keys. It stands on the nullable
            // column added back at the start of Down.
            AddForeignKey("dbo.GridRepeatableValue", "People_PeopleId", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatableValue", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatableValue", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatableProp", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatableProp", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatableContainerProperty", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatableContainerProperty", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatable", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.GridRepeatable", "CreatedById", "dbo.People", "PeopleId");
            // This needs Person, created earlier in Down, as well as PersonProgramRepoes. Both are
            // empty, so the check cannot fail on data.
            AddForeignKey("dbo.PersonProgramRepoes", "PersonId", "dbo.Person", "PersonId");
            AddForeignKey("dbo.Person", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.Person", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.PersonProgramRepoes", "LastUpdatedById", "dbo.People", "PeopleId");
            // This key requires dbo.ZENDALIXProgram and its ZENDALIXProgramId key column.
            AddForeignKey("dbo.PersonProgramRepoes", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
            // This completes the four keys of PersonProgramRepoes that Up dropped: PersonId,
            // LastUpdatedById, ZENDALIXProgramId and CreatedById.
            AddForeignKey("dbo.PersonProgramRepoes", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.Error", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.Error", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ZENDALIXApplication", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ZENDALIXApplication", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridRows", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridRows", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridProps", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridProps", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridHdrRows", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridHdrRows", "CreatedById", "dbo.People", "PeopleId");
            // Prop's LastUpdatedById and CreatedById keys are separated by the ElementValidations,
            // ElementClass, ElementType and DataType keys. Each AddForeignKey is independent, so
            // this interleaving has no effect.
            AddForeignKey("dbo.Prop", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ElementValidations", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ElementValidations", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ElementClass", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ElementType", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ElementType", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ElementClass", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataType", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataType", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.Prop", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridHdrItems", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridHdr", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridHdr", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridHdrItems", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.Section", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.Section", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridCollection", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.DataGridCollection", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportProgramAssocs", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportProgramAssocs", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportOptions", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportOptions", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportFilters", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportFilters", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportFilterGrpRptAssocs", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReports", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReports", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportFilterGrpRptAssocs", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportFilterGroups", "LastUpdatedById", "dbo.People", "PeopleId");
            // ZENDALIXProgram gets its audit keys back here. PersonProgramRepoes' key to
            // ZENDALIXProgram was already added above, because it needs only the table and its key
            // column, not these keys.
            AddForeignKey("dbo.ZENDALIXProgram", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ZENDALIXSystem", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ZENDALIXSystem", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.ZENDALIXProgram", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.CustomReportFilterGroups", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AppScores", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AppScores", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AppScoreDataValues", "LastUpdatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AppScoreDataValues", "CreatedById", "dbo.People", "PeopleId");
            AddForeignKey("dbo.AppAnswers", "LastUpdatedById", "dbo.People", "PeopleId");
            // This is the final key. After it, the keys, indexes, tables and columns Up removed
            // are back in place, while identity seeds and dropped values stay as Up left them.
            AddForeignKey("dbo.AppAnswers", "CreatedById", "dbo.People", "PeopleId");
        }
    }
}
