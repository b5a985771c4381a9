/*
 * Defines the Entity Framework 6 context for the tracking system database: each DbSet property
 * exposes one entity type for queries and change tracking, and EF adds those types and any types
 * they reach to the model. Model building runs in OnModelCreating, which first drops the
 * one-to-many cascade-delete convention and then registers fluent configuration classes that fix
 * table names, keys, column types, lengths and relationships. Entity types with no registered
 * configuration are mapped by conventions and data annotations alone. The connection comes from
 * the named connection string TrackingSystem.
 */
using QuareRio.Repository.Configuration;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;


namespace QuareRio.Repository.Domain
{
    public class TrackingSystem : DbContext
    {

        /// <summary>
        /// The name= form makes EF look up a connection string called TrackingSystem in the
        /// application config and throw when none is found, instead of creating a database by
        /// convention.
        /// </summary>
        public TrackingSystem()
            : base("name=TrackingSystem")
        {

        }

        /// <summary>
        /// Each DbSet adds its entity type to the model and gives callers a queryable, tracked set;
        /// removing one drops the type unless another mapped entity still references it.
        /// </summary>
        public DbSet<ElementType> ElementTypes { get; set; }
        public DbSet<Error> Errors { get; set; }
        public DbSet<DataType> DataTypes { get; set; }
        /// <summary>
        /// The GridRepeatable sets below get their keys and table names from configuration classes
        /// registered in OnModelCreating.
        /// </summary>
        public DbSet<GridRepeatable> GridRepeatable { get; set; }
        public DbSet<GridRepeatableProp> GridRepeatableProp { get; set; }
        public DbSet<GridRepeatableContainerProperty> GridRepeatableContainerProperty { get; set; }
        public DbSet<ElementClass> ElementClass { get; set; }
        /// <summary>
        /// ElementClassElementType has no configuration registered here, so its table and key
        /// follow conventions.
        /// </summary>
        public DbSet<ElementClassElementType> ElementClassElementTypes { get; set; }
        public DbSet<IconClass> IconClass { get; set; }
        public DbSet<ElementValidation> ElementValidation { get; set; }
        public DbSet<ElementValidationType> ElementValidationType { get; set; }
        
        public DbSet<GridRepeatableValue> GridRepeatableValue { get; set; }

        public DbSet<Prop> Props { get; set; }
        public DbSet<PropValue> PropValues { get; set; }
        public DbSet<Section> Sections { get; set; }
        public DbSet<PropList> PropLists { get; set; }
        public DbSet<PropListValue> PropListValues { get; set; }
        /// <summary>
        /// Property names vary between singular and plural; in EF6 they only name the C# sets,
        /// while table names come from ToTable calls or entity type names.
        /// </summary>
        public DbSet<PropListValueLU> PropListValueLU { get; set; }
        public DbSet<DataGridCollection> DataGridCollections { get; set; }
        
        public DbSet<PropFormat> PropFormats { get; set; }
        public DbSet<DataGridHdr> DataGridHdrs { get; set; }
        public DbSet<DataGridHdrItem> DataGridHdrItems { get; set; }
        public DbSet<DataGridHdrRow> DataGridHdrRows { get; set; }
        /// <summary>
        /// DataGridValuesConfiguration sets only DBValue's column, so the DataGridValue table name
        /// is still conventional.
        /// </summary>
        public DbSet<DataGridValue> DataGridValues { get; set; }
        public DbSet<DataGridRow> DataGridRows { get; set; }
        public DbSet<AppAnswer> AppAnswers { get; set; }
        public DbSet<AppScore> AppScores { get; set; }
        public DbSet<AppScoreDataValues> AppScoreDataValues { get; set; }
        /// <summary>
        /// ZENDALIXSystem, ZENDALIXProgram and ZENDALIXApplication each have a configuration
        /// registered in OnModelCreating.
        /// </summary>
        public DbSet<ZENDALIXSystem> ZENDALIXSystems { get; set; }
        public DbSet<ZENDALIXProgram> ZENDALIXProgram { get; set; }
        public DbSet<ZENDALIXApplication> ZENDALIXApplications { get; set; }
        public DbSet<PropDisplay> PropDisplays { get; set; }
        public DbSet<DataGridProp> DataGridProps { get; set; }

        public DbSet<PersonProgram> PersonPrograms { get; set; }
        public DbSet<PersonProgramAccess> PersonProgramAccess { get; set; }
        
        /// <summary>
        /// Obsolete only makes the compiler warn where this set is used; the entity stays in the
        /// model and its table is still mapped.
        /// </summary>
        [Obsolete("Use PersonProgram.PersonProgramAccessId instead")]
        public DbSet<PersonProgramAccessValue> PersonProgramAccessValues { get; set; }

        public DbSet<PersonProgramPrivilege> PersonProgramPrivileges { get; set; }
        
        /// <summary>
        /// Likewise still mapped; the attribute affects callers only at compile time.
        /// </summary>
        [Obsolete("Use PersonProgram.PrivilegeId instead")]
        public DbSet<PersonProgramPrivilegeValue> PersonProgramPrivilegeValues { get; set; }

        public DbSet<PersonSection> PersonSections { get; set; }
        public DbSet<PersonProp> PersonProp { get; set; }
        public DbSet<PersonProfile> PersonProfiles { get; set; }
        public DbSet<People> Peoples { get; set; }

        public DbSet<PeoplePersonProfile> PeoplePersonProfiles { get; set; }
        public DbSet<PeopleSession> PeopleSessions { get; set; }
        public DbSet<PeopleApplication> PeopleApplications { get; set; }
        public DbSet<PropCalc> PropCalcs { get; set; }
        public DbSet<PropCalcProp> PropCalcProps { get; set; }
        public DbSet<PropCalcAction> PropCalcActions { get; set; }
        /// <summary>
        /// PersonRule and PropCalcActionMessage have no fluent configuration; their keys come from
        /// their ClassNameId properties and Message's length from StringLength(400).
        /// </summary>
        public DbSet<PersonRule> PersonRules { get; set; }
        public DbSet<PropCalcActionMessage> PropCalcActionMessages { get; set; }
        public DbSet<PropCalcActionType> PropCalcActionType { get; set; }
        public DbSet<PropCalcActionValue> PropCalcActionValues { get; set; }
        /// <summary>
        /// The custom report sets through CustomReportSSRSParameters have no configuration class
        /// registered here and rely on conventions and annotations.
        /// </summary>
        public DbSet<CustomReport> CustomReports { get; set; }

        public DbSet<CustomReportProgramAssoc> CustomReportProgramAssocs { get; set; }

        public DbSet<CustomReportFilter> CustomReportFilters { get; set; }

        public DbSet<CustomReportFilterGroup> CustomReportFilterGroups { get; set; }

        public DbSet<CustomReportFilterGrpRptAssoc> CustomReportFilterGrpRptAssocs { get; set; }
        public DbSet<CustomReportOption> CustomReportOptions { get; set; }
        public DbSet<CustomReportSSRSParameter> CustomReportSSRSParameters { get; set; }

        public DbSet<MailMergeReport> MailMergeReports { get; set; }

        public DbSet<MailMergeField> MailMergeFields { get; set; }

        public DbSet<ReportMaster> ReportMaster { get; set; }
        public DbSet<ReportField> ReportField { get; set; }

        /// <summary>
        /// Marked obsolete like the access and privilege value sets, yet still part of the model
        /// and schema.
        /// </summary>
        [Obsolete("Use PersonProgram.ProgramPageId instead")]
        public DbSet<PersonProgramPage> PersonProgramPage { get; set; }
        public DbSet<PageFeature> PageFeature { get; set; }
        public DbSet<ProgramPage> ProgramPage { get; set; }
        public DbSet<ProgramPageFeature> ProgramPageFeature { get; set; }
        public DbSet<ProgramPageFeatureDetail> ProgramPageFeatureDetail { get; set; }
        /// <summary>
        /// Workflow and WorkflowStep have configuration classes registered below; the other
        /// workflow sets are mapped by convention.
        /// </summary>
        public DbSet<Workflow> Workflow { get; set; }
        public DbSet<WorkflowApplication> WorkflowApplication { get; set; }
        public DbSet<Domain.WorkflowStep> WorkFlowStep { get; set; }
        public DbSet<WorkflowStepProcess> WorkFlowStepProcess { get; set; }
        public DbSet<WorkflowStepRestrictions> WorkflowStepRestrictions { get; set; }
        public DbSet<WorkflowAuditLog> WorkflowAuditLog { get; set; }
        public DbSet<CustomReportFormat> CustomReportFormat { get; set; }
        public DbSet<EmailTemplate> EmailTemplate { get; set; }
        public DbSet<PropGroup> PropGroups { get; set; }
        public DbSet<PropGroupContainer> PropGroupContainers { get; set; }
        public DbSet<PropGroupProp> PropGroupProps { get; set; }

        public DbSet<AuditLog> AuditLogs { get; set; }

        public DbSet<AuditLogAction> AuditLogActions { get; set; }

        public DbSet<AuditLogValue> AuditLogValues { get; set; }
        public DbSet<ReportXmlData> ReportXmlDatas { get; set; }
        public DbSet<AuditLogEmailValue> AuditLogEmailValues { get; set; }

        public DbSet<BatchStatus> BatchStatus { get; set; }

        public DbSet<BatchEmail> BatchEmails { get; set; }

        public DbSet<BatchEmailCondition> BatchEmailConditions { get; set; }

        public DbSet<BatchEmailProgram> BatchEmailPrograms { get; set; }

        public DbSet<EmailTemplateProp> EmailTemplateProps { get; set; }

        public DbSet<PropValuePersonProfilePrivilege> PropValuePersonProfilePrivileges { get; set; }
        public DbSet<GridRepeatableValuePersonProfilePrivilege> GridRepeatableValuePersonProfilePrivileges { get; set; }

        //Datagrid config
        public DbSet<DatagridConfig> DatagridConfigs { get; set; }

        //comments table
        public DbSet<Comments> Comments { get; set; }

        /// <summary>
        /// TabProp, TabDetail and TabContainerProperty are conventional, while Tab goes through
        /// TabConfiguration.
        /// </summary>
        public DbSet<Tab> Tabs { get; set; }
        public DbSet<TabProp> TabProps { get; set; }
        public DbSet<TabDetail> TabDetails { get; set; }
        public DbSet<TabContainerProperty> TabContainerProperties { get; set; }
        public DbSet<UploadedFiles> UploadedFiles { get; set; }
        public DbSet<Navigation> Navigations { get; set; }
        public DbSet<NavigationPrivileges> NavigationPrivileges { get; set; }
        public DbSet<ElementTypePersonPropAccess> ElementTypePersonPropAccesses { get; set; }

        //PropList Score
        public DbSet<Score> Scores { get; set; }

        public DbSet<ScorePropListValue> ScorePropListValues { get; set; }

        public DbSet<QuareRioEsaProgramMapping> QuareRioEsaProgramMappings { get; set; }

        public DbSet<ExternalSource> ExternalSources { get; set; }

        public DbSet<ApplicationExternalSourceValue> ApplicationExternalSourceValues { get; set; }

        public DbSet<Question> Questions { get; set; }

        public DbSet<QuestionProp> QuestionProps { get; set; }

        public DbSet<QuestionRule> QuestionRules { get; set; }

        public DbSet<QuestionnaireValidationProfile> QuestionnaireValidationProfiles { get; set; }

        public DbSet<QuestionGroup> QuestionGroups { get; set; }

        public DbSet<QuestionGroupFormat> QuestionGroupFormat { get; set; }

        public DbSet<Questionnaire> Questionnaires { get; set; }

        public DbSet<QuestionnaireContainerProperty> QuestionnaireContainerProperties { get; set; }

        public DbSet<Template> Templates { get; set; }

        public DbSet<TemplateType> TemplateTypes { get; set; }

        public DbSet<TemplateField> TemplateFields { get; set; }

        public DbSet<TemplateProgram> TemplatePrograms { get; set; }

        public DbSet<TemplateApplication> TemplateApplications { get; set; }

        public DbSet<TemplateFieldValue> TemplateFieldValues { get; set; }

        public DbSet<TemplateDocument> TemplateDocuments { get; set; }

        public DbSet<TemplatePersonProfile> TemplatePersonProfiles { get; set; }

        public DbSet<AssignPartner> AssignPartners { get; set; }

        /// <summary>
        /// EF calls this once per context type when it first builds the model and caches the result
        /// for the AppDomain, so it does not run again for each new context instance.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Guards against a direct call with a null builder, which would otherwise fail on the
            // first member access below.
            if (modelBuilder == null)
            {
                throw new ArgumentNullException("modelBuilder");
            }


            // Without this convention EF puts ON DELETE CASCADE on every required one-to-many
            // foreign key; with it removed, deleting a principal that still has required
            // dependents fails at save unless they are deleted first.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
            

            // Each Add registers one entity's fluent settings, which take precedence over
            // conventions and data annotations for the same properties.
            modelBuilder.Configurations.Add(new ElemetTypeConfiguration());
            modelBuilder.Configurations.Add(new ErrorConfiguration());
            modelBuilder.Configurations.Add(new ElementClassConfiguration());
            modelBuilder.Configurations.Add(new IconClassConfiguration());
            modelBuilder.Configurations.Add(new GridRepeatableConfiguration());
            modelBuilder.Configurations.Add(new GridRepeatablePropConfiguration());
            modelBuilder.Configurations.Add(new GridRepeatableValueConfiguration());
            modelBuilder.Configurations.Add(new GridRepeatableContainerPropertyConfiguration());
            // This sets up the one-to-zero-or-one link to GridRepeatable, so each DatagridConfig
            // key is also its foreign key.
            modelBuilder.Configurations.Add(new DatagridConfigConfiguration());

            modelBuilder.Configurations.Add(new DataTypeConfiguration());
            modelBuilder.Configurations.Add(new PropConfiguration());
            modelBuilder.Configurations.Add(new SectionConfiguration());
            modelBuilder.Configurations.Add(new PropListConfiguration());
            // The three data grid classes fix table names for DataGridCollection and DataGridHdr
            // but only a column for DataGridValue.
            modelBuilder.Configurations.Add(new DataGridCollectionConfiguration());
            modelBuilder.Configurations.Add(new DataGridHdrConfiguration());
            modelBuilder.Configurations.Add(new DataGridValuesConfiguration());
            modelBuilder.Configurations.Add(new ZENDALIXSystemConfiguration());
            // ZENDALIXProgram and ZENDALIXApplication both get required varchar(100) ShortName and
            // varchar(255) Description columns.
            modelBuilder.Configurations.Add(new ZENDALIXProgramConfiguration());
            modelBuilder.Configurations.Add(new ZENDALIXApplicationConfiguration());
            modelBuilder.Configurations.Add(new PropDisplayConfiguration());
            modelBuilder.Configurations.Add(new PropFormatConfiguration());
            modelBuilder.Configurations.Add(new personProfileConfiguration());
            modelBuilder.Configurations.Add(new PeopleConfiguration());
            modelBuilder.Configurations.Add(new WorkflowConfiguration());
            modelBuilder.Configurations.Add(new WorkflowStepConfiguration());
            // A new configuration class takes effect only once it is added to this list.
            modelBuilder.Configurations.Add(new TabConfiguration());

        }
    }
}
