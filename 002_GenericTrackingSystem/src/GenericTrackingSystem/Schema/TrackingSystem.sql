-- Generated from the EF model of QuareRio.Repository.Domain.TrackingSystem; reference rows at the end.
-- (schemagen, from the SSDL that EF6 builds for System.Data.SQLite.EF6; do not edit above the reference rows)

CREATE TABLE [AppAnswers] (
    [AnswerId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Answer] nvarchar COLLATE NOCASE,
    [QuestionId] int NOT NULL,
    [ProgramId] int NOT NULL,
    [CreatedByUserId] nvarchar COLLATE NOCASE,
    [ModifiedByUserId] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [CreatedDate] datetime,
    [ModifiedDate] datetime,
    [IsPublished] bit NOT NULL,
    [IsMultiSelect] bit NOT NULL,
    [ElementType] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [ApplicationExternalSourceValues] (
    [ExternalSourceValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [ExternalSourceId] int NOT NULL,
    [ExternalReferenceID] nvarchar COLLATE NOCASE,
    FOREIGN KEY ([ExternalSourceId]) REFERENCES [ExternalSource] ([ExternalSourceId])
);
CREATE INDEX [ApplicationExternalSourceValues_IX_ExternalSourceId] ON [ApplicationExternalSourceValues] ([ExternalSourceId]);

CREATE TABLE [ExternalSource] (
    [ExternalSourceId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL
);

CREATE TABLE [AppScoreDataValues] (
    [AppScoreDataId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [PeopleId] int NOT NULL,
    [ZendalixApplicationId] int NOT NULL,
    [PlaceNumber] int NOT NULL,
    [Token] nvarchar COLLATE NOCASE,
    [ReviewType] nvarchar COLLATE NOCASE,
    [CreatedDate] datetime,
    [ModifiedDate] datetime,
    [IsWinterSession] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [AppScores] (
    [QuestionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Question] nvarchar COLLATE NOCASE,
    [ProgramId] int NOT NULL,
    [CreatedByUserId] nvarchar COLLATE NOCASE,
    [ModifiedByUserId] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [CreatedDate] datetime,
    [ModifiedDate] datetime,
    [IsPublished] bit NOT NULL,
    [IsScoreTotalDisplayed] bit NOT NULL,
    [AlignmentOnScreen] nvarchar COLLATE NOCASE,
    [AnswersAlignmentOnScreen] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [AssignPartners] (
    [AssignPartnerId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [EntityName] nvarchar COLLATE NOCASE,
    [FEIN] nvarchar COLLATE NOCASE,
    [SAPVendorNumber] nvarchar COLLATE NOCASE,
    [PeopleId] int NOT NULL,
    [EsaProgramId] int NOT NULL,
    [EsaProgramName] nvarchar COLLATE NOCASE,
    [EsaContractNumber] nvarchar COLLATE NOCASE,
    [Created] datetime NOT NULL,
    [CreatedBy] int NOT NULL,
    [Active] bit NOT NULL,
    [DeletedBy] int,
    [DeletedDate] datetime,
    FOREIGN KEY ([PeopleId]) REFERENCES [People] ([PeopleId])
);
CREATE INDEX [AssignPartners_IX_PeopleId] ON [AssignPartners] ([PeopleId]);

CREATE TABLE [People] (
    [PeopleId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Username] nvarchar COLLATE NOCASE,
    [Email] varchar(150) NOT NULL COLLATE NOCASE,
    [FirstName] varchar(150) COLLATE NOCASE,
    [LastName] varchar(150) COLLATE NOCASE,
    [Phone] varchar(25) COLLATE NOCASE,
    [ImagePath] varchar(150) COLLATE NOCASE,
    [PersonProfileId] int NOT NULL,
    [EndDate] datetime,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId])
);
CREATE INDEX [People_IX_PersonProfileId] ON [People] ([PersonProfileId]);

CREATE TABLE [PersonProfile] (
    [PersonProfileId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [Description] varchar(512) NOT NULL COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [AuditLogActions] (
    [AuditLogActionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL
);

CREATE TABLE [AuditLogEmailValues] (
    [AuditLogEmailValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [AuditLogId] int NOT NULL,
    [PeopleId] int NOT NULL,
    [EmailFrom] nvarchar COLLATE NOCASE,
    [EmailTo] nvarchar COLLATE NOCASE,
    [EmailCc] nvarchar COLLATE NOCASE,
    [EmailSubject] nvarchar COLLATE NOCASE,
    [EmailBody] nvarchar COLLATE NOCASE,
    [TimeStamp] datetime NOT NULL,
    FOREIGN KEY ([AuditLogId]) REFERENCES [AuditLogs] ([AuditLogId])
);
CREATE INDEX [AuditLogEmailValues_IX_AuditLogId] ON [AuditLogEmailValues] ([AuditLogId]);

CREATE TABLE [AuditLogs] (
    [AuditLogId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [AuditLogActionId] int NOT NULL,
    [PeopleId] int NOT NULL,
    [ZENDALIXApplicationId] int,
    [ZENDALIXProgramId] int,
    [TimeStamp] datetime NOT NULL,
    [RowNumber] int,
    [QuestionId] int,
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId]),
    FOREIGN KEY ([AuditLogActionId]) REFERENCES [AuditLogActions] ([AuditLogActionId]),
    FOREIGN KEY ([PeopleId]) REFERENCES [People] ([PeopleId]),
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [AuditLogs_IX_AuditLogActionId] ON [AuditLogs] ([AuditLogActionId]);
CREATE INDEX [AuditLogs_IX_PeopleId] ON [AuditLogs] ([PeopleId]);
CREATE INDEX [AuditLogs_IX_ZENDALIXApplicationId] ON [AuditLogs] ([ZENDALIXApplicationId]);
CREATE INDEX [AuditLogs_IX_ZENDALIXProgramId] ON [AuditLogs] ([ZENDALIXProgramId]);

CREATE TABLE [ZENDALIXApplication] (
    [ZENDALIXApplicationId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [Description] varchar(255) NOT NULL COLLATE NOCASE,
    [Status] bit NOT NULL,
    [IsArchived] bit NOT NULL,
    [IsDeleted] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [ZENDALIXApplication_IX_ZENDALIXProgramId] ON [ZENDALIXApplication] ([ZENDALIXProgramId]);

CREATE TABLE [TabDetails] (
    [TabDetailId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Title] nvarchar COLLATE NOCASE,
    [DisplayOrder] int NOT NULL,
    [PropId] int NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [TabDetails_IX_PropId] ON [TabDetails] ([PropId]);
CREATE INDEX [TabDetails_IX_ZENDALIXApplicationId] ON [TabDetails] ([ZENDALIXApplicationId]);

CREATE TABLE [ZENDALIXProgram] (
    [ZENDALIXProgramId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXSystemId] int NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [Description] varchar(255) NOT NULL COLLATE NOCASE,
    [Active] bit NOT NULL,
    [RequireContractNumber] bit NOT NULL,
    [AllowsDraftSaveWithoutValidation] bit NOT NULL,
    [NavigationId] int,
    [ProgramTypeId] int,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([NavigationId]) REFERENCES [Navigations] ([NavigationId]),
    FOREIGN KEY ([ProgramTypeId]) REFERENCES [ProgramTypes] ([ProgramTypeId]),
    FOREIGN KEY ([ZENDALIXSystemId]) REFERENCES [ZENDALIXSystem] ([ZENDALIXSystemId])
);
CREATE INDEX [ZENDALIXProgram_IX_ZENDALIXSystemId] ON [ZENDALIXProgram] ([ZENDALIXSystemId]);
CREATE INDEX [ZENDALIXProgram_IX_NavigationId] ON [ZENDALIXProgram] ([NavigationId]);
CREATE INDEX [ZENDALIXProgram_IX_ProgramTypeId] ON [ZENDALIXProgram] ([ProgramTypeId]);

CREATE TABLE [EmailTemplatePrograms] (
    [EmailTemplateProgramId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [EmailTemplateId] int NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [IsActive] bit NOT NULL,
    FOREIGN KEY ([EmailTemplateId]) REFERENCES [EmailTemplates] ([EmailTemplateId]),
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [EmailTemplatePrograms_IX_EmailTemplateId] ON [EmailTemplatePrograms] ([EmailTemplateId]);
CREATE INDEX [EmailTemplatePrograms_IX_ZENDALIXProgramId] ON [EmailTemplatePrograms] ([ZENDALIXProgramId]);

CREATE TABLE [EmailTemplates] (
    [EmailTemplateId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [MailFrom] nvarchar COLLATE NOCASE,
    [MailTo] nvarchar COLLATE NOCASE,
    [MailCC] nvarchar COLLATE NOCASE,
    [MailBCC] nvarchar COLLATE NOCASE,
    [MailSubject] nvarchar COLLATE NOCASE,
    [MailBody] nvarchar COLLATE NOCASE,
    [MailApplicationCreator] bit NOT NULL
);

CREATE TABLE [EmailTemplateProps] (
    [EmailTemplatePropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [EmailTemplateId] int NOT NULL,
    [PropId] int NOT NULL,
    [KeyToBeReplaced] nvarchar COLLATE NOCASE,
    [DisplayName] nvarchar COLLATE NOCASE,
    FOREIGN KEY ([EmailTemplateId]) REFERENCES [EmailTemplates] ([EmailTemplateId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [EmailTemplateProps_IX_EmailTemplateId] ON [EmailTemplateProps] ([EmailTemplateId]);
CREATE INDEX [EmailTemplateProps_IX_PropId] ON [EmailTemplateProps] ([PropId]);

CREATE TABLE [Prop] (
    [PropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar NOT NULL COLLATE NOCASE,
    [Description] varchar NOT NULL COLLATE NOCASE,
    [ElementTypeID] int NOT NULL,
    [DataTypeId] int NOT NULL,
    [Required] bit NOT NULL,
    [DefaultValue] nvarchar COLLATE NOCASE,
    [PlaceHolder] nvarchar COLLATE NOCASE,
    [ElementClassId] nvarchar COLLATE NOCASE,
    [IconClassId] nvarchar COLLATE NOCASE,
    [IconAlignment] nvarchar COLLATE NOCASE,
    [IsDeletable] bit NOT NULL,
    [AllowedInFilter] bit NOT NULL,
    [AllowedInSearchList] bit NOT NULL,
    [IsMultiValue] bit NOT NULL,
    [IsCommentRequired] bit NOT NULL,
    [InitialQuestionNumber] int,
    [AutoPopulateSourceField] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataTypeId]) REFERENCES [DataType] ([DataTypeId]),
    FOREIGN KEY ([ElementTypeID]) REFERENCES [ElementType] ([ElementTypeId])
);
CREATE INDEX [Prop_IX_ElementTypeID] ON [Prop] ([ElementTypeID]);
CREATE INDEX [Prop_IX_DataTypeId] ON [Prop] ([DataTypeId]);

CREATE TABLE [DataType] (
    [DataTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(50) NOT NULL COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);
CREATE UNIQUE INDEX [DataType_IX_DT_ShortName] ON [DataType] ([ShortName]);

CREATE TABLE [ElementType] (
    [ElementTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(50) NOT NULL COLLATE NOCASE,
    [Active] bit NOT NULL,
    [AllowDuplicate] bit NOT NULL,
    [AllowGrid] bit NOT NULL,
    [AllowTabs] bit NOT NULL,
    [CanHaveMultiValue] bit NOT NULL
);

CREATE TABLE [PropListValueLUs] (
    [PropListValueLUId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropListId] int NOT NULL,
    [PropId] int NOT NULL,
    [ListOrientation] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([PropListId]) REFERENCES [PropList] ([PropListId])
);
CREATE INDEX [PropListValueLUs_IX_PropListId] ON [PropListValueLUs] ([PropListId]);
CREATE INDEX [PropListValueLUs_IX_PropId] ON [PropListValueLUs] ([PropId]);

CREATE TABLE [PropList] (
    [PropListId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(150) NOT NULL COLLATE NOCASE,
    [Url] nvarchar COLLATE NOCASE,
    [DisplayVal] nvarchar COLLATE NOCASE,
    [DbVal] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [PropListValues] (
    [PropListValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropListId] int NOT NULL,
    [DBValue] nvarchar COLLATE NOCASE,
    [DisplayValue] nvarchar COLLATE NOCASE,
    [DisplayOrder] int NOT NULL,
    [Active] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropListId]) REFERENCES [PropList] ([PropListId])
);
CREATE INDEX [PropListValues_IX_PropListId] ON [PropListValues] ([PropListId]);

CREATE TABLE [PropValues] (
    [PropValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [PropId] int NOT NULL,
    [QuestionId] int,
    [TabDetailId] int,
    [GroupIndex] int,
    [DBValue] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([TabDetailId]) REFERENCES [TabDetails] ([TabDetailId]),
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [PropValues_IX_ZENDALIXApplicationId] ON [PropValues] ([ZENDALIXApplicationId]);
CREATE INDEX [PropValues_IX_PropId] ON [PropValues] ([PropId]);
CREATE INDEX [PropValues_IX_TabDetailId] ON [PropValues] ([TabDetailId]);

CREATE TABLE [PropValuePersonProfilePrivileges] (
    [PropValuePersonProfilePrivilegeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropValueId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [PersonProgramPrivilegeId] int NOT NULL,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([PersonProgramPrivilegeId]) REFERENCES [PersonProgramPrivileges] ([PersonProgramPrivilegeId]),
    FOREIGN KEY ([PropValueId]) REFERENCES [PropValues] ([PropValueId])
);
CREATE INDEX [PropValuePersonProfilePrivileges_IX_PropValueId] ON [PropValuePersonProfilePrivileges] ([PropValueId]);
CREATE INDEX [PropValuePersonProfilePrivileges_IX_PersonProfileId] ON [PropValuePersonProfilePrivileges] ([PersonProfileId]);
CREATE INDEX [PropValuePersonProfilePrivileges_IX_PersonProgramPrivilegeId] ON [PropValuePersonProfilePrivileges] ([PersonProgramPrivilegeId]);

CREATE TABLE [PersonProgramPrivileges] (
    [PersonProgramPrivilegeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [ForPrograms] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [QuestionnaireContainerProperties] (
    [QuestionnaireContainerPropertyId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [QuestionnaireId] int NOT NULL,
    [PropId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([QuestionnaireId]) REFERENCES [Questionnaires] ([QuestionnaireId])
);
CREATE INDEX [QuestionnaireContainerProperties_IX_QuestionnaireId] ON [QuestionnaireContainerProperties] ([QuestionnaireId]);
CREATE INDEX [QuestionnaireContainerProperties_IX_PropId] ON [QuestionnaireContainerProperties] ([PropId]);

CREATE TABLE [Questionnaires] (
    [QuestionnaireId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [QuestionnaireTitle] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [Scores] (
    [ScoreId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [PropId] int,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [Scores_IX_PropId] ON [Scores] ([PropId]);

CREATE TABLE [ScorePropListValues] (
    [ScorePropListValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ScoreId] int NOT NULL,
    [PropId] int NOT NULL,
    [PropListValueId] int NOT NULL,
    [ScoreValue] decimal(18,2) NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([PropListValueId]) REFERENCES [PropListValues] ([PropListValueId]),
    FOREIGN KEY ([ScoreId]) REFERENCES [Scores] ([ScoreId])
);
CREATE INDEX [ScorePropListValues_IX_ScoreId] ON [ScorePropListValues] ([ScoreId]);
CREATE INDEX [ScorePropListValues_IX_PropId] ON [ScorePropListValues] ([PropId]);
CREATE INDEX [ScorePropListValues_IX_PropListValueId] ON [ScorePropListValues] ([PropListValueId]);

CREATE TABLE [TabContainerProperties] (
    [TabContainerPropertyId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [IsTabVertical] bit NOT NULL,
    [TabId] int NOT NULL,
    [PropId] int NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([TabId]) REFERENCES [Tabs] ([TabId])
);
CREATE INDEX [TabContainerProperties_IX_TabId] ON [TabContainerProperties] ([TabId]);
CREATE INDEX [TabContainerProperties_IX_PropId] ON [TabContainerProperties] ([PropId]);

CREATE TABLE [Tabs] (
    [TabId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [TabMainTitle] nvarchar COLLATE NOCASE,
    [TabDescription] nvarchar COLLATE NOCASE
);

CREATE TABLE [TabProps] (
    [TabPropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [TabId] int NOT NULL,
    [Title] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [Required] bit,
    [Placeholder] nvarchar COLLATE NOCASE,
    [InRow] int NOT NULL,
    [InColumn] int NOT NULL,
    [ColumnSpan] int NOT NULL,
    [ElementClassIds] nvarchar COLLATE NOCASE,
    [ElementValidationIds] nvarchar COLLATE NOCASE,
    [AlignmentOnScreen] nvarchar COLLATE NOCASE,
    [IconClassId] int,
    [IconAlignment] nvarchar COLLATE NOCASE,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([TabId]) REFERENCES [Tabs] ([TabId]),
    FOREIGN KEY ([IconClassId]) REFERENCES [IconClass] ([IconClassId])
);
CREATE INDEX [TabProps_IX_PropId] ON [TabProps] ([PropId]);
CREATE INDEX [TabProps_IX_TabId] ON [TabProps] ([TabId]);
CREATE INDEX [TabProps_IX_IconClassId] ON [TabProps] ([IconClassId]);

CREATE TABLE [Navigations] (
    [NavigationId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] nvarchar COLLATE NOCASE,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [Path] nvarchar COLLATE NOCASE,
    [IsActive] bit NOT NULL,
    [DisplayOrder] int NOT NULL,
    [ParentNavigationId] int,
    [IconCLassId] int,
    FOREIGN KEY ([IconCLassId]) REFERENCES [IconClass] ([IconClassId]),
    FOREIGN KEY ([ParentNavigationId]) REFERENCES [Navigations] ([NavigationId])
);
CREATE INDEX [Navigations_IX_ParentNavigationId] ON [Navigations] ([ParentNavigationId]);
CREATE INDEX [Navigations_IX_IconCLassId] ON [Navigations] ([IconCLassId]);

CREATE TABLE [IconClass] (
    [IconClassId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [ClassString] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [ElementTypeId] int,
    FOREIGN KEY ([ElementTypeId]) REFERENCES [ElementType] ([ElementTypeId])
);
CREATE INDEX [IconClass_IX_ElementTypeId] ON [IconClass] ([ElementTypeId]);

CREATE TABLE [NavigationPrivileges] (
    [NavigationPrivilegeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [NavigationId] int NOT NULL,
    [PersonProfileId] int,
    [PeopleId] int,
    FOREIGN KEY ([NavigationId]) REFERENCES [Navigations] ([NavigationId]),
    FOREIGN KEY ([PeopleId]) REFERENCES [People] ([PeopleId]),
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId])
);
CREATE INDEX [NavigationPrivileges_IX_NavigationId] ON [NavigationPrivileges] ([NavigationId]);
CREATE INDEX [NavigationPrivileges_IX_PersonProfileId] ON [NavigationPrivileges] ([PersonProfileId]);
CREATE INDEX [NavigationPrivileges_IX_PeopleId] ON [NavigationPrivileges] ([PeopleId]);

CREATE TABLE [ProgramTypes] (
    [ProgramTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [IsActive] bit NOT NULL
);

CREATE TABLE [Section] (
    [SectionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(150) NOT NULL COLLATE NOCASE,
    [Description] varchar NOT NULL COLLATE NOCASE,
    [DisplayOrder] int,
    [ZENDALIXProgramId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [Section_IX_ZENDALIXProgramId] ON [Section] ([ZENDALIXProgramId]);

CREATE TABLE [PropFormats] (
    [PropFormatId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [SectionId] int NOT NULL,
    [PropId] int NOT NULL,
    [ShortName] varchar COLLATE NOCASE,
    [Description] varchar COLLATE NOCASE,
    [IsLast] bit NOT NULL,
    [InRow] int NOT NULL,
    [InColumn] int NOT NULL,
    [ColSpan] int NOT NULL,
    [ElementValidationIds] nvarchar COLLATE NOCASE,
    [AlignmentOnScreen] nvarchar COLLATE NOCASE,
    [ElementClassId] nvarchar COLLATE NOCASE,
    [IconClassId] nvarchar COLLATE NOCASE,
    [IconAlignment] nvarchar COLLATE NOCASE,
    [Required] bit,
    [PlaceHolder] nvarchar COLLATE NOCASE,
    [IsAuditable] bit NOT NULL,
    [IsInternalUseOnly] bit NOT NULL,
    [IsDoNotCopy] bit NOT NULL,
    [AutoPopulate] bit,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([SectionId]) REFERENCES [Section] ([SectionId])
);
CREATE INDEX [PropFormats_IX_SectionId] ON [PropFormats] ([SectionId]);
CREATE INDEX [PropFormats_IX_PropId] ON [PropFormats] ([PropId]);

CREATE TABLE [Workflow] (
    [WorkflowId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] varchar(150) NOT NULL COLLATE NOCASE,
    [Description] varchar NOT NULL COLLATE NOCASE,
    [ZENDALIXProgramId] int NOT NULL,
    [Active] bit NOT NULL,
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [Workflow_IX_ZENDALIXProgramId] ON [Workflow] ([ZENDALIXProgramId]);

CREATE TABLE [WorkflowApplications] (
    [WorkflowApplicationId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [WorkflowId] int NOT NULL,
    [CurrentStep] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([WorkflowId]) REFERENCES [Workflow] ([WorkflowId]),
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [WorkflowApplications_IX_ZENDALIXApplicationId] ON [WorkflowApplications] ([ZENDALIXApplicationId]);
CREATE INDEX [WorkflowApplications_IX_WorkflowId] ON [WorkflowApplications] ([WorkflowId]);

CREATE TABLE [WorkflowStepProcesses] (
    [WorkflowStepProcessId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PersonProfileId] int NOT NULL,
    [WorkflowId] int NOT NULL,
    [CurrentStepId] int NOT NULL,
    [NextStepId] int NOT NULL,
    [PropActions] nvarchar COLLATE NOCASE,
    [SendEmail] bit NOT NULL,
    [EmailTemplateId] int,
    [EmailFieldPropId] int,
    FOREIGN KEY ([CurrentStepId]) REFERENCES [WorkflowStep] ([WorkflowStepId]),
    FOREIGN KEY ([EmailTemplateId]) REFERENCES [EmailTemplates] ([EmailTemplateId]),
    FOREIGN KEY ([NextStepId]) REFERENCES [WorkflowStep] ([WorkflowStepId]),
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([WorkflowId]) REFERENCES [Workflow] ([WorkflowId])
);
CREATE INDEX [WorkflowStepProcesses_IX_PersonProfileId] ON [WorkflowStepProcesses] ([PersonProfileId]);
CREATE INDEX [WorkflowStepProcesses_IX_WorkflowId] ON [WorkflowStepProcesses] ([WorkflowId]);
CREATE INDEX [WorkflowStepProcesses_IX_CurrentStepId] ON [WorkflowStepProcesses] ([CurrentStepId]);
CREATE INDEX [WorkflowStepProcesses_IX_NextStepId] ON [WorkflowStepProcesses] ([NextStepId]);
CREATE INDEX [WorkflowStepProcesses_IX_EmailTemplateId] ON [WorkflowStepProcesses] ([EmailTemplateId]);

CREATE TABLE [WorkflowStep] (
    [WorkflowStepId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] varchar(150) NOT NULL COLLATE NOCASE,
    [DisplayText] nvarchar COLLATE NOCASE,
    [Description] varchar NOT NULL COLLATE NOCASE,
    [PropId] int NOT NULL,
    [WorkflowId] int NOT NULL,
    [DisplayOrder] int NOT NULL,
    [DefaultStep] bit NOT NULL,
    [CausesValidation] bit NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([WorkflowId]) REFERENCES [Workflow] ([WorkflowId])
);
CREATE INDEX [WorkflowStep_IX_PropId] ON [WorkflowStep] ([PropId]);
CREATE INDEX [WorkflowStep_IX_WorkflowId] ON [WorkflowStep] ([WorkflowId]);

CREATE TABLE [ZENDALIXSystem] (
    [ZENDALIXSystemId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [Description] varchar(255) NOT NULL COLLATE NOCASE,
    [Active] bit NOT NULL,
    [AllowAutoCompleteOnForms] bit,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [AuditLogValues] (
    [AuditLogValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [AuditLogId] int NOT NULL,
    [PeopleId] int NOT NULL,
    [FieldName] nvarchar COLLATE NOCASE,
    [PropId] int,
    [PreviousValue] nvarchar COLLATE NOCASE,
    [NewValue] nvarchar COLLATE NOCASE,
    [Action] nvarchar COLLATE NOCASE,
    [UserName] nvarchar COLLATE NOCASE,
    [TimeStamp] datetime NOT NULL,
    FOREIGN KEY ([PeopleId]) REFERENCES [People] ([PeopleId]),
    FOREIGN KEY ([AuditLogId]) REFERENCES [AuditLogs] ([AuditLogId])
);
CREATE INDEX [AuditLogValues_IX_AuditLogId] ON [AuditLogValues] ([AuditLogId]);
CREATE INDEX [AuditLogValues_IX_PeopleId] ON [AuditLogValues] ([PeopleId]);

CREATE TABLE [BatchEmailConditions] (
    [BatchEmailConditionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [BatchEmailId] int NOT NULL,
    [PropId] int NOT NULL,
    [Value] nvarchar COLLATE NOCASE,
    [HoursToWait] int NOT NULL,
    FOREIGN KEY ([BatchEmailId]) REFERENCES [BatchEmails] ([BatchEmailId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [BatchEmailConditions_IX_BatchEmailId] ON [BatchEmailConditions] ([BatchEmailId]);
CREATE INDEX [BatchEmailConditions_IX_PropId] ON [BatchEmailConditions] ([PropId]);

CREATE TABLE [BatchEmails] (
    [BatchEmailId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [EmailTemplateId] int NOT NULL,
    [Active] bit NOT NULL,
    FOREIGN KEY ([EmailTemplateId]) REFERENCES [EmailTemplates] ([EmailTemplateId])
);
CREATE INDEX [BatchEmails_IX_EmailTemplateId] ON [BatchEmails] ([EmailTemplateId]);

CREATE TABLE [BatchEmailPrograms] (
    [BatchEmailProgramId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [BatchEmailId] int NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [Active] bit NOT NULL,
    FOREIGN KEY ([BatchEmailId]) REFERENCES [BatchEmails] ([BatchEmailId]),
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [BatchEmailPrograms_IX_BatchEmailId] ON [BatchEmailPrograms] ([BatchEmailId]);
CREATE INDEX [BatchEmailPrograms_IX_ZENDALIXProgramId] ON [BatchEmailPrograms] ([ZENDALIXProgramId]);

CREATE TABLE [BatchStatus] (
    [BatchStatusId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [BatchName] nvarchar COLLATE NOCASE,
    [Status] nvarchar COLLATE NOCASE,
    [StartDateTime] datetime NOT NULL,
    [EndDateTime] datetime,
    [Exception] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [Comments] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PeopleId] int NOT NULL,
    [CreatedDate] datetime NOT NULL,
    [Comment] nvarchar COLLATE NOCASE,
    [IsEdited] bit NOT NULL,
    [EditedBy] int,
    [ZENDALIXApplicationID] int NOT NULL,
    [PropId] int NOT NULL,
    [SectionId] int NOT NULL
);

CREATE TABLE [CustomReportFilterGroups] (
    [CustomReportFilterGroupId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar(64) COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [ZENDALIXProgramId] int NOT NULL,
    [IsDefault] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [CustomReportFilterGroups_IX_ZENDALIXProgramId] ON [CustomReportFilterGroups] ([ZENDALIXProgramId]);

CREATE TABLE [CustomReportFilters] (
    [CustomReportFilterId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [FilterField] nvarchar COLLATE NOCASE,
    [FilterType] nvarchar COLLATE NOCASE,
    [FilterValue] nvarchar COLLATE NOCASE,
    [CustomReportFilterGroupId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([CustomReportFilterGroupId]) REFERENCES [CustomReportFilterGroups] ([CustomReportFilterGroupId])
);
CREATE INDEX [CustomReportFilters_IX_CustomReportFilterGroupId] ON [CustomReportFilters] ([CustomReportFilterGroupId]);

CREATE TABLE [CustomReportFilterGrpRptAssocs] (
    [CustomReportFilterGrpRptAssocId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [CustomReportId] int NOT NULL,
    [CustomReportFilterGroupId] int NOT NULL,
    [FilterCondition] nvarchar COLLATE NOCASE,
    [DisplayOrder] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([CustomReportId]) REFERENCES [CustomReports] ([CustomReportId]),
    FOREIGN KEY ([CustomReportFilterGroupId]) REFERENCES [CustomReportFilterGroups] ([CustomReportFilterGroupId])
);
CREATE INDEX [CustomReportFilterGrpRptAssocs_IX_CustomReportId] ON [CustomReportFilterGrpRptAssocs] ([CustomReportId]);
CREATE INDEX [CustomReportFilterGrpRptAssocs_IX_CustomReportFilterGroupId] ON [CustomReportFilterGrpRptAssocs] ([CustomReportFilterGroupId]);

CREATE TABLE [CustomReports] (
    [CustomReportId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Title] nvarchar COLLATE NOCASE,
    [Virtual] bit NOT NULL,
    [IsSSRS] bit NOT NULL,
    [ReportName] nvarchar COLLATE NOCASE,
    [FileName] nvarchar COLLATE NOCASE,
    [ExportFormat] nvarchar COLLATE NOCASE,
    [AllowDelete] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDate] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDate] datetime NOT NULL
);

CREATE TABLE [CustomReportFormats] (
    [CustomReportFormatId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [CustomReportId] int NOT NULL,
    [PropId] int NOT NULL,
    [Section] nvarchar COLLATE NOCASE,
    [DisplayOrder] int NOT NULL,
    [HorizontalAlignment] int NOT NULL,
    [VerticalAlignment] int NOT NULL,
    [Formula] nvarchar COLLATE NOCASE,
    [Font] nvarchar COLLATE NOCASE,
    [FontSize] nvarchar COLLATE NOCASE,
    [BorderTone] int NOT NULL,
    [Background] bit NOT NULL,
    [Foreground] bit NOT NULL,
    [Invert] bit NOT NULL,
    [Format] nvarchar COLLATE NOCASE,
    [GridShowFieldArray] nvarchar COLLATE NOCASE,
    [IsActive] bit NOT NULL,
    [CreatedBy] int NOT NULL,
    [CreatedDate] datetime NOT NULL,
    [ModifiedBy] int NOT NULL,
    [ModifiedDate] datetime NOT NULL
);

CREATE TABLE [CustomReportOptions] (
    [CustomReportOptionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [WrapTableContents] bit NOT NULL,
    [CondensedGrid] bit NOT NULL,
    [ShowApplicationName] bit NOT NULL,
    [OriginalCustomReportId] int,
    [CustomReportId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([CustomReportId]) REFERENCES [CustomReports] ([CustomReportId])
);
CREATE INDEX [CustomReportOptions_IX_CustomReportId] ON [CustomReportOptions] ([CustomReportId]);

CREATE TABLE [CustomReportProgramAssocs] (
    [CustomReportProgramAssocId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [CustomReportId] int NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [Active] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([CustomReportId]) REFERENCES [CustomReports] ([CustomReportId])
);
CREATE UNIQUE INDEX [CustomReportProgramAssocs_IX_CRPA_Rep_Pgm] ON [CustomReportProgramAssocs] ([CustomReportId], [ZENDALIXProgramId], [Active]);

CREATE TABLE [CustomReportSSRSParameters] (
    [CustomReportSSRSParameterId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [CustomReportId] int NOT NULL,
    [PropId] int NOT NULL,
    [Name] nvarchar COLLATE NOCASE,
    [Value] nvarchar COLLATE NOCASE,
    [SavedValue] nvarchar COLLATE NOCASE,
    [Order] int NOT NULL
);

CREATE TABLE [DataGridCollection] (
    [DataGridCollectionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [SectionId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([SectionId]) REFERENCES [Section] ([SectionId])
);
CREATE UNIQUE INDEX [DataGridCollection_IX_NameSection] ON [DataGridCollection] ([ShortName], [SectionId]);

CREATE TABLE [DatagridConfig] (
    [DatagridConfigId] int NOT NULL,
    [GridRepeatableId] int NOT NULL,
    [SaveMode] tinyint NOT NULL,
    [AddRowMode] tinyint NOT NULL,
    [PageSize] int NOT NULL,
    [EnableSearch] bit NOT NULL,
    [EnableColumnFilters] bit NOT NULL,
    [EnableSorting] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    PRIMARY KEY ([DatagridConfigId]),
    FOREIGN KEY ([DatagridConfigId]) REFERENCES [GridRepeatable] ([GridRepeatableId])
);
CREATE INDEX [DatagridConfig_IX_DatagridConfigId] ON [DatagridConfig] ([DatagridConfigId]);

CREATE TABLE [GridRepeatable] (
    [GridRepeatableId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [GridTitle] varchar(100) NOT NULL COLLATE NOCASE,
    [GridCaption] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [GridRepeatableProp] (
    [GridRepeatablePropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [GridRepeatableId] int NOT NULL,
    [PropId] int NOT NULL,
    [DisplayOrder] int NOT NULL,
    [ColumnHeaderName] nvarchar COLLATE NOCASE,
    [ColumnWidth] int,
    [ElementValidationIds] nvarchar COLLATE NOCASE,
    [ElementClassId] nvarchar COLLATE NOCASE,
    [IsInternalUseOnly] bit NOT NULL,
    [IsDoNotCopy] bit NOT NULL,
    [FooterPropId] int,
    [FooterElementValidationIds] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([FooterPropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([GridRepeatableId]) REFERENCES [GridRepeatable] ([GridRepeatableId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [GridRepeatableProp_IX_GridRepeatableId] ON [GridRepeatableProp] ([GridRepeatableId]);
CREATE INDEX [GridRepeatableProp_IX_PropId] ON [GridRepeatableProp] ([PropId]);
CREATE INDEX [GridRepeatableProp_IX_FooterPropId] ON [GridRepeatableProp] ([FooterPropId]);

CREATE TABLE [DataGridHdrItems] (
    [DataGridHdrItemId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [DataGridHdrId] int NOT NULL,
    [PropId] int NOT NULL,
    [ColNum] int NOT NULL,
    [ColSpan] int NOT NULL,
    [RowSpan] int NOT NULL,
    [ElementValidationIds] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataGridHdrId]) REFERENCES [DataGridHdr] ([DataGridHdrId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [DataGridHdrItems_IX_DataGridHdrId] ON [DataGridHdrItems] ([DataGridHdrId]);
CREATE INDEX [DataGridHdrItems_IX_PropId] ON [DataGridHdrItems] ([PropId]);

CREATE TABLE [DataGridHdr] (
    [DataGridHdrId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [DataGridCollectionId] int NOT NULL,
    [ShortName] varchar(50) NOT NULL COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataGridCollectionId]) REFERENCES [DataGridCollection] ([DataGridCollectionId])
);
CREATE INDEX [DataGridHdr_IX_DataGridCollectionId] ON [DataGridHdr] ([DataGridCollectionId]);

CREATE TABLE [DataGridHdrRows] (
    [DataGridHdrRowId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [DataGridHdrId] int NOT NULL,
    [RowNum] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataGridHdrId]) REFERENCES [DataGridHdr] ([DataGridHdrId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [DataGridHdrRows_IX_PropId] ON [DataGridHdrRows] ([PropId]);
CREATE INDEX [DataGridHdrRows_IX_DataGridHdrId] ON [DataGridHdrRows] ([DataGridHdrId]);

CREATE TABLE [DataGridProps] (
    [DataGridPropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [DataGridCollectionId] int NOT NULL,
    [PropId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataGridCollectionId]) REFERENCES [DataGridCollection] ([DataGridCollectionId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [DataGridProps_IX_DataGridCollectionId] ON [DataGridProps] ([DataGridCollectionId]);
CREATE UNIQUE INDEX [DataGridProps_IX_Prop] ON [DataGridProps] ([PropId], [CreatedById]);

CREATE TABLE [DataGridRows] (
    [DataGridRowId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [DataGridHdrId] int NOT NULL,
    [DataGridHdrRowId] int NOT NULL,
    [RowNum] int NOT NULL,
    [ColNum] int NOT NULL,
    [PropId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataGridHdrId]) REFERENCES [DataGridHdr] ([DataGridHdrId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [DataGridRows_IX_DataGridHdrId] ON [DataGridRows] ([DataGridHdrId]);
CREATE INDEX [DataGridRows_IX_PropId] ON [DataGridRows] ([PropId]);

CREATE TABLE [DataGridValues] (
    [DataGridValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [RowNum] int NOT NULL,
    [ColNum] int NOT NULL,
    [ZENDALIXApplicationID] int NOT NULL,
    [DBValue] varchar(512) COLLATE NOCASE,
    [DataGridPropId] int,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([DataGridPropId]) REFERENCES [DataGridProps] ([DataGridPropId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([ZENDALIXApplicationID]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [DataGridValues_IX_PropId] ON [DataGridValues] ([PropId]);
CREATE INDEX [DataGridValues_IX_ZENDALIXApplicationID] ON [DataGridValues] ([ZENDALIXApplicationID]);
CREATE INDEX [DataGridValues_IX_DataGridPropId] ON [DataGridValues] ([DataGridPropId]);

CREATE TABLE [ElementClass] (
    [ElementClassId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] varchar(100) NOT NULL COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [ClassString] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [ElementTypeId] int,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ElementTypeId]) REFERENCES [ElementType] ([ElementTypeId])
);
CREATE INDEX [ElementClass_IX_ElementTypeId] ON [ElementClass] ([ElementTypeId]);

CREATE TABLE [ElementClassElementTypes] (
    [ElementClassElementTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ElementClassId] int NOT NULL,
    [ElementTypeId] int NOT NULL,
    FOREIGN KEY ([ElementClassId]) REFERENCES [ElementClass] ([ElementClassId]),
    FOREIGN KEY ([ElementTypeId]) REFERENCES [ElementType] ([ElementTypeId])
);
CREATE INDEX [ElementClassElementTypes_IX_ElementClassId] ON [ElementClassElementTypes] ([ElementClassId]);
CREATE INDEX [ElementClassElementTypes_IX_ElementTypeId] ON [ElementClassElementTypes] ([ElementTypeId]);

CREATE TABLE [ElementTypePersonPropAccesses] (
    [ElementTypePersonPropAccessId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ElementTypeId] int NOT NULL,
    [PersonPropAccessId] int NOT NULL
);

CREATE TABLE [ElementValidations] (
    [ElementValidationId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ElementValidationTypeId] int NOT NULL,
    [Parameter] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ElementValidationTypeId]) REFERENCES [ElementValidationTypes] ([ElementValidationTypeId])
);
CREATE INDEX [ElementValidations_IX_ElementValidationTypeId] ON [ElementValidations] ([ElementValidationTypeId]);

CREATE TABLE [ElementValidationTypes] (
    [ElementValidationTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [IsActive] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [Error] (
    [ErrorId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [Level] nvarchar COLLATE NOCASE,
    [Message] nvarchar COLLATE NOCASE,
    [Exception] nvarchar COLLATE NOCASE,
    [ExceptionMessage] nvarchar COLLATE NOCASE,
    [StackTrace] nvarchar COLLATE NOCASE,
    [Logger] nvarchar COLLATE NOCASE,
    [Url] nvarchar COLLATE NOCASE,
    [LineNumber] int,
    [ColumnNumber] int,
    [IsClientError] bit,
    [PeopleId] int,
    [CreatedById] int,
    [Username] nvarchar COLLATE NOCASE,
    [HttpMethod] nvarchar COLLATE NOCASE,
    [RequestUrl] nvarchar COLLATE NOCASE,
    [Parameters] nvarchar COLLATE NOCASE,
    [MachineName] nvarchar COLLATE NOCASE,
    [UserAgent] nvarchar COLLATE NOCASE,
    [IPAddress] nvarchar COLLATE NOCASE,
    [ControllerName] nvarchar COLLATE NOCASE,
    [ActionName] nvarchar COLLATE NOCASE
);

CREATE TABLE [GridRepeatableContainerProperty] (
    [GridRepeatableContainerPropertyId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [GridRepeatableId] int NOT NULL,
    [PropId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([GridRepeatableId]) REFERENCES [GridRepeatable] ([GridRepeatableId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE INDEX [GridRepeatableContainerProperty_IX_GridRepeatableId] ON [GridRepeatableContainerProperty] ([GridRepeatableId]);
CREATE INDEX [GridRepeatableContainerProperty_IX_PropId] ON [GridRepeatableContainerProperty] ([PropId]);

CREATE TABLE [GridRepeatableValue] (
    [GridRepeatableValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [GridRepeatableContainerPropertyId] int NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [PropId] int NOT NULL,
    [Row] int NOT NULL,
    [QuestionId] int,
    [PeopleId] int NOT NULL,
    [DBValue] varchar(4000) NOT NULL COLLATE NOCASE,
    [RowVersion] blob,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([GridRepeatableContainerPropertyId]) REFERENCES [GridRepeatableContainerProperty] ([GridRepeatableContainerPropertyId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [GridRepeatableValue_IX_GridRepeatableContainerPropertyId] ON [GridRepeatableValue] ([GridRepeatableContainerPropertyId]);
CREATE INDEX [GridRepeatableValue_IX_ZENDALIXApplicationId] ON [GridRepeatableValue] ([ZENDALIXApplicationId]);
CREATE INDEX [GridRepeatableValue_IX_PropId] ON [GridRepeatableValue] ([PropId]);

CREATE TABLE [GridRepeatableValuePersonProfilePrivileges] (
    [GridRepeatableValuePersonProfilePrivilegeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [GridRepeatableValueId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [PersonProgramPrivilegeId] int NOT NULL,
    FOREIGN KEY ([GridRepeatableValueId]) REFERENCES [GridRepeatableValue] ([GridRepeatableValueId]),
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([PersonProgramPrivilegeId]) REFERENCES [PersonProgramPrivileges] ([PersonProgramPrivilegeId])
);
CREATE INDEX [GridRepeatableValuePersonProfilePrivileges_IX_GridRepeatableValueId] ON [GridRepeatableValuePersonProfilePrivileges] ([GridRepeatableValueId]);
CREATE INDEX [GridRepeatableValuePersonProfilePrivileges_IX_PersonProfileId] ON [GridRepeatableValuePersonProfilePrivileges] ([PersonProfileId]);
CREATE INDEX [GridRepeatableValuePersonProfilePrivileges_IX_PersonProgramPrivilegeId] ON [GridRepeatableValuePersonProfilePrivileges] ([PersonProgramPrivilegeId]);

CREATE TABLE [MailMergeFields] (
    [MailMergeFieldId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [MailMergeReportId] int NOT NULL,
    [TemplateFieldName] nvarchar(40) COLLATE NOCASE,
    [PropId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([MailMergeReportId]) REFERENCES [MailMergeReports] ([MailMergeReportId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId])
);
CREATE UNIQUE INDEX [MailMergeFields_IX_MMF_ReportFieldPropEnd] ON [MailMergeFields] ([MailMergeReportId], [TemplateFieldName], [PropId], [CreatedById]);

CREATE TABLE [MailMergeReports] (
    [MailMergeReportId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [CustomReportId] int NOT NULL,
    [TemplateFileName] nvarchar(40) COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([CustomReportId]) REFERENCES [CustomReports] ([CustomReportId])
);
CREATE UNIQUE INDEX [MailMergeReports_IX_MMR_ReportTemplateEnd] ON [MailMergeReports] ([CustomReportId], [TemplateFileName], [CreatedById]);

CREATE TABLE [PageFeatures] (
    [PageFeatureId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE
);

CREATE TABLE [PeopleApplications] (
    [PeopleApplicationId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PeopleId] int NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [PeopleApplications_IX_ZENDALIXApplicationId] ON [PeopleApplications] ([ZENDALIXApplicationId]);

CREATE TABLE [PeoplePersonProfiles] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PeopleId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [IsDefault] bit NOT NULL
);

CREATE TABLE [PeopleSessions] (
    [PeopleSessionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PeopleId] int NOT NULL,
    [SessionId] uniqueidentifier NOT NULL,
    [LogInDate] datetime NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [PersonProgramAccesses] (
    [PersonProgramAccessId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [PersonProgramAccessValues] (
    [PersonProgramAccessValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [PersonProgramAccessId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [PersonProgramPages] (
    [PersonProgramPageId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PersonProfileId] int NOT NULL,
    [ProgramPageId] int NOT NULL,
    [DisplayOrder] int NOT NULL,
    [UpdateDateTime] datetime NOT NULL,
    [UpdateUserId] int NOT NULL,
    [InsertDateTime] datetime NOT NULL,
    [InsertUserId] int NOT NULL
);

CREATE TABLE [PersonProgramPrivilegeValues] (
    [PersonProgramPrivilegeValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [PersonProgramPrivilegeId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [PersonPrograms] (
    [PersonProgramId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PersonProfileId] int NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [ProgramPageId] int,
    [PersonProgramAccessId] int,
    [PersonProgramPrivilegeId] int,
    [Active] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([PersonProgramAccessId]) REFERENCES [PersonProgramAccesses] ([PersonProgramAccessId]),
    FOREIGN KEY ([ProgramPageId]) REFERENCES [ProgramPages] ([ProgramPageId]),
    FOREIGN KEY ([PersonProgramPrivilegeId]) REFERENCES [PersonProgramPrivileges] ([PersonProgramPrivilegeId]),
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [PersonPrograms_IX_PersonProfileId] ON [PersonPrograms] ([PersonProfileId]);
CREATE INDEX [PersonPrograms_IX_ZENDALIXProgramId] ON [PersonPrograms] ([ZENDALIXProgramId]);
CREATE INDEX [PersonPrograms_IX_ProgramPageId] ON [PersonPrograms] ([ProgramPageId]);
CREATE INDEX [PersonPrograms_IX_PersonProgramAccessId] ON [PersonPrograms] ([PersonProgramAccessId]);
CREATE INDEX [PersonPrograms_IX_PersonProgramPrivilegeId] ON [PersonPrograms] ([PersonProgramPrivilegeId]);

CREATE TABLE [ProgramPages] (
    [ProgramPageId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [ZENDALIXProgramId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [ProgramPages_IX_ZENDALIXProgramId] ON [ProgramPages] ([ZENDALIXProgramId]);

CREATE TABLE [ProgramPageFeatures] (
    [ProgramPageFeatureId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ProgramPageId] int NOT NULL,
    [PageFeatureId] int NOT NULL,
    [DefaultValue] nvarchar COLLATE NOCASE,
    FOREIGN KEY ([PageFeatureId]) REFERENCES [PageFeatures] ([PageFeatureId]),
    FOREIGN KEY ([ProgramPageId]) REFERENCES [ProgramPages] ([ProgramPageId])
);
CREATE INDEX [ProgramPageFeatures_IX_ProgramPageId] ON [ProgramPageFeatures] ([ProgramPageId]);
CREATE INDEX [ProgramPageFeatures_IX_PageFeatureId] ON [ProgramPageFeatures] ([PageFeatureId]);

CREATE TABLE [ProgramPageFeatureDetails] (
    [ProgramPageFeatureDetailId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ProgramPageFeatureId] int NOT NULL,
    [PropId] int,
    [ShortName] nvarchar COLLATE NOCASE,
    [DisplayName] nvarchar COLLATE NOCASE,
    [DisplayOrder] int NOT NULL,
    [Default] nvarchar COLLATE NOCASE,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([ProgramPageFeatureId]) REFERENCES [ProgramPageFeatures] ([ProgramPageFeatureId])
);
CREATE INDEX [ProgramPageFeatureDetails_IX_ProgramPageFeatureId] ON [ProgramPageFeatureDetails] ([ProgramPageFeatureId]);

CREATE TABLE [PersonProps] (
    [PersonPropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PersonProfileId] int NOT NULL,
    [SectionId] int NOT NULL,
    [PropId] int NOT NULL,
    [PersonPropAccessId] int NOT NULL,
    [PersonProgramPrivilegeId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([PersonProgramPrivilegeId]) REFERENCES [PersonProgramPrivileges] ([PersonProgramPrivilegeId]),
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([SectionId]) REFERENCES [Section] ([SectionId])
);
CREATE INDEX [PersonProps_IX_PersonProfileId] ON [PersonProps] ([PersonProfileId]);
CREATE INDEX [PersonProps_IX_SectionId] ON [PersonProps] ([SectionId]);
CREATE INDEX [PersonProps_IX_PropId] ON [PersonProps] ([PropId]);
CREATE INDEX [PersonProps_IX_PersonProgramPrivilegeId] ON [PersonProps] ([PersonProgramPrivilegeId]);

CREATE TABLE [PersonRules] (
    [PersonRuleId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropCalcId] int NOT NULL,
    [SectionId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [GridRepeatableContainerPropertyId] int,
    [Active] bit NOT NULL
);

CREATE TABLE [PersonSections] (
    [PersonSectionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PersonProfileId] int NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [SectionId] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([SectionId]) REFERENCES [Section] ([SectionId]),
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [PersonSections_IX_PersonProfileId] ON [PersonSections] ([PersonProfileId]);
CREATE INDEX [PersonSections_IX_ZENDALIXProgramId] ON [PersonSections] ([ZENDALIXProgramId]);
CREATE INDEX [PersonSections_IX_SectionId] ON [PersonSections] ([SectionId]);

CREATE TABLE [PropCalcActionMessages] (
    [PropCalcActionMessageId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropCalcActionId] int NOT NULL,
    [Message] nvarchar(400) COLLATE NOCASE,
    [Active] bit NOT NULL
);

CREATE TABLE [PropCalcActions] (
    [PropCalcActionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [FunctionCall] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [PropCalcActionTypeId] int
);

CREATE TABLE [PropCalcActionTypes] (
    [PropCalcActionTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] nvarchar COLLATE NOCASE
);

CREATE TABLE [PropCalcActionValues] (
    [PropCalcActionValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropCalcId] int NOT NULL,
    [Value] nvarchar COLLATE NOCASE,
    [Active] bit NOT NULL,
    [PropCalcActionConditionId] int,
    FOREIGN KEY ([PropCalcActionConditionId]) REFERENCES [PropCalcActionConditions] ([PropCalcActionConditionId]),
    FOREIGN KEY ([PropCalcId]) REFERENCES [PropCalcs] ([PropCalcId])
);
CREATE INDEX [PropCalcActionValues_IX_PropCalcId] ON [PropCalcActionValues] ([PropCalcId]);
CREATE INDEX [PropCalcActionValues_IX_PropCalcActionConditionId] ON [PropCalcActionValues] ([PropCalcActionConditionId]);

CREATE TABLE [PropCalcActionConditions] (
    [PropCalcActionConditionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] nvarchar COLLATE NOCASE,
    [Code] nvarchar COLLATE NOCASE
);

CREATE TABLE [PropCalcProps] (
    [PropCalcPropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropCalcId] int NOT NULL,
    [PropId] int NOT NULL,
    [Active] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([PropCalcId]) REFERENCES [PropCalcs] ([PropCalcId])
);
CREATE INDEX [PropCalcProps_IX_PropCalcId] ON [PropCalcProps] ([PropCalcId]);
CREATE INDEX [PropCalcProps_IX_PropId] ON [PropCalcProps] ([PropId]);

CREATE TABLE [PropCalcs] (
    [PropCalcId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [PropCalcActionId] int NOT NULL,
    [Active] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([PropCalcActionId]) REFERENCES [PropCalcActions] ([PropCalcActionId])
);
CREATE INDEX [PropCalcs_IX_PropId] ON [PropCalcs] ([PropId]);
CREATE INDEX [PropCalcs_IX_PropCalcActionId] ON [PropCalcs] ([PropCalcActionId]);

CREATE TABLE [PropDisplay] (
    [PropDisplayId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [PropId] int NOT NULL,
    [ShortName] varchar(100) COLLATE NOCASE,
    [Description] varchar COLLATE NOCASE,
    [PlaceHolder] nvarchar COLLATE NOCASE,
    [Ordering] int NOT NULL,
    [Deleted] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL
);

CREATE TABLE [PropGroupContainers] (
    [PropGroupContainerId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [PropGroupId] int NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([PropGroupId]) REFERENCES [PropGroups] ([PropGroupId])
);
CREATE INDEX [PropGroupContainers_IX_PropId] ON [PropGroupContainers] ([PropId]);
CREATE INDEX [PropGroupContainers_IX_PropGroupId] ON [PropGroupContainers] ([PropGroupId]);

CREATE TABLE [PropGroups] (
    [PropGroupId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [Name] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE
);

CREATE TABLE [PropGroupProps] (
    [PropGroupPropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropGroupId] int NOT NULL,
    [PropId] int NOT NULL,
    [Active] bit NOT NULL,
    [PropDisplayOrder] int NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([PropGroupId]) REFERENCES [PropGroups] ([PropGroupId])
);
CREATE INDEX [PropGroupProps_IX_PropGroupId] ON [PropGroupProps] ([PropGroupId]);
CREATE INDEX [PropGroupProps_IX_PropId] ON [PropGroupProps] ([PropId]);

CREATE TABLE [QuareRioEsaProgramMapping] (
    [QuareRioEsaProgramMappingId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [ESAProgramId] int NOT NULL,
    [PersonProfileId] int,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId])
);
CREATE INDEX [QuareRioEsaProgramMapping_IX_ZENDALIXProgramId] ON [QuareRioEsaProgramMapping] ([ZENDALIXProgramId]);
CREATE INDEX [QuareRioEsaProgramMapping_IX_PersonProfileId] ON [QuareRioEsaProgramMapping] ([PersonProfileId]);

CREATE TABLE [QuestionGroupFormats] (
    [QuestionGroupFormatId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [IsQuestionGroupVisible] bit NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [QuestionnaireId] int NOT NULL,
    [QuestionGroupId] int NOT NULL,
    [TabDetailId] int,
    FOREIGN KEY ([QuestionGroupId]) REFERENCES [QuestionGroups] ([QuestionGroupId]),
    FOREIGN KEY ([QuestionnaireId]) REFERENCES [Questionnaires] ([QuestionnaireId]),
    FOREIGN KEY ([TabDetailId]) REFERENCES [TabDetails] ([TabDetailId]),
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [QuestionGroupFormats_IX_ZENDALIXApplicationId] ON [QuestionGroupFormats] ([ZENDALIXApplicationId]);
CREATE INDEX [QuestionGroupFormats_IX_QuestionnaireId] ON [QuestionGroupFormats] ([QuestionnaireId]);
CREATE INDEX [QuestionGroupFormats_IX_QuestionGroupId] ON [QuestionGroupFormats] ([QuestionGroupId]);
CREATE INDEX [QuestionGroupFormats_IX_TabDetailId] ON [QuestionGroupFormats] ([TabDetailId]);

CREATE TABLE [QuestionGroups] (
    [QuestionGroupId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [QuestionnaireId] int NOT NULL,
    [QuestionGroupOrder] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([QuestionnaireId]) REFERENCES [Questionnaires] ([QuestionnaireId])
);
CREATE INDEX [QuestionGroups_IX_QuestionnaireId] ON [QuestionGroups] ([QuestionnaireId]);

CREATE TABLE [Questions] (
    [QuestionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [QuestionGroupId] int NOT NULL,
    [ApplicableCode] nvarchar COLLATE NOCASE,
    [QuestionText] nvarchar COLLATE NOCASE,
    [QuestionDescription] nvarchar COLLATE NOCASE,
    [QuestionLabel] nvarchar COLLATE NOCASE,
    [IsRequired] bit NOT NULL,
    [QuestionOrder] int NOT NULL,
    [CreatedById] int NOT NULL,
    [CreatedDateTime] datetime NOT NULL,
    [LastUpdatedById] int NOT NULL,
    [LastUpdatedDateTime] datetime NOT NULL,
    FOREIGN KEY ([QuestionGroupId]) REFERENCES [QuestionGroups] ([QuestionGroupId])
);
CREATE INDEX [Questions_IX_QuestionGroupId] ON [Questions] ([QuestionGroupId]);

CREATE TABLE [QuestionProps] (
    [QuestionPropId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PropId] int NOT NULL,
    [QuestionId] int NOT NULL,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([QuestionId]) REFERENCES [Questions] ([QuestionId])
);
CREATE INDEX [QuestionProps_IX_PropId] ON [QuestionProps] ([PropId]);
CREATE INDEX [QuestionProps_IX_QuestionId] ON [QuestionProps] ([QuestionId]);

CREATE TABLE [QuestionnaireValidationProfiles] (
    [QuestionnaireValidationProfileId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [QuestionnaireId] int NOT NULL,
    [PersonProfileId] int NOT NULL
);

CREATE TABLE [QuestionRules] (
    [QuestionRuleId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [TargetQuestionId] int NOT NULL,
    [RequiredTriggerQuestionId] int NOT NULL,
    [RequiredTriggerValue] nvarchar COLLATE NOCASE,
    [VisibleTriggerQuestionId] int NOT NULL,
    [VisibleTriggerValue] nvarchar COLLATE NOCASE
);

CREATE TABLE [ReportsFields] (
    [ReportFieldId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL
);

CREATE TABLE [ReportsMaster] (
    [ReportMasterId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL
);

CREATE TABLE [ReportXmlDatas] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PeopleId] int NOT NULL,
    [RecordEntityName] nvarchar COLLATE NOCASE,
    [Xml] nvarchar COLLATE NOCASE,
    [CreatedDate] datetime NOT NULL
);

CREATE TABLE [TemplateApplications] (
    [TemplateApplicationId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [TemplateProgramId] int NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId]),
    FOREIGN KEY ([TemplateProgramId]) REFERENCES [TemplatePrograms] ([TemplateProgramId])
);
CREATE INDEX [TemplateApplications_IX_TemplateProgramId] ON [TemplateApplications] ([TemplateProgramId]);
CREATE INDEX [TemplateApplications_IX_ZENDALIXApplicationId] ON [TemplateApplications] ([ZENDALIXApplicationId]);

CREATE TABLE [TemplateDocuments] (
    [TemplateDocumentId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [DocumentPath] nvarchar COLLATE NOCASE,
    [Status] nvarchar COLLATE NOCASE,
    [Created] datetime NOT NULL,
    [Modified] datetime NOT NULL,
    [CreatedById] int NOT NULL,
    [ModifiedById] int NOT NULL,
    [TemplateId] int NOT NULL,
    [TemplateApplicationId] int NOT NULL,
    FOREIGN KEY ([TemplateId]) REFERENCES [Templates] ([TemplateId]),
    FOREIGN KEY ([TemplateApplicationId]) REFERENCES [TemplateApplications] ([TemplateApplicationId])
);
CREATE INDEX [TemplateDocuments_IX_TemplateId] ON [TemplateDocuments] ([TemplateId]);
CREATE INDEX [TemplateDocuments_IX_TemplateApplicationId] ON [TemplateDocuments] ([TemplateApplicationId]);

CREATE TABLE [Templates] (
    [TemplateId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [TemplateFilePath] nvarchar COLLATE NOCASE,
    [ArchivedDocumentPath] nvarchar COLLATE NOCASE,
    [IsArchivable] bit NOT NULL,
    [IsActive] bit NOT NULL,
    [TemplateTypeId] int NOT NULL,
    FOREIGN KEY ([TemplateTypeId]) REFERENCES [TemplateTypes] ([TemplateTypeId])
);
CREATE INDEX [Templates_IX_TemplateTypeId] ON [Templates] ([TemplateTypeId]);

CREATE TABLE [TemplateFields] (
    [TemplateFieldId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [FieldName] nvarchar COLLATE NOCASE,
    [DisplayFieldName] nvarchar COLLATE NOCASE,
    [DisplayOrder] int NOT NULL,
    [IsUserInput] bit NOT NULL,
    [IsActive] bit NOT NULL,
    [DefaultValue] nvarchar COLLATE NOCASE,
    [TemplateId] int NOT NULL,
    [PropId] int,
    FOREIGN KEY ([PropId]) REFERENCES [Prop] ([PropId]),
    FOREIGN KEY ([TemplateId]) REFERENCES [Templates] ([TemplateId])
);
CREATE INDEX [TemplateFields_IX_TemplateId] ON [TemplateFields] ([TemplateId]);
CREATE INDEX [TemplateFields_IX_PropId] ON [TemplateFields] ([PropId]);

CREATE TABLE [TemplateFieldValues] (
    [TemplateFieldValueId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [FieldValue] nvarchar COLLATE NOCASE,
    [TemplateApplicationId] int NOT NULL,
    [TemplateFieldId] int NOT NULL,
    [SectionId] int,
    [TemplateDocumentId] int,
    FOREIGN KEY ([SectionId]) REFERENCES [Section] ([SectionId]),
    FOREIGN KEY ([TemplateApplicationId]) REFERENCES [TemplateApplications] ([TemplateApplicationId]),
    FOREIGN KEY ([TemplateDocumentId]) REFERENCES [TemplateDocuments] ([TemplateDocumentId]),
    FOREIGN KEY ([TemplateFieldId]) REFERENCES [TemplateFields] ([TemplateFieldId])
);
CREATE INDEX [TemplateFieldValues_IX_TemplateApplicationId] ON [TemplateFieldValues] ([TemplateApplicationId]);
CREATE INDEX [TemplateFieldValues_IX_TemplateFieldId] ON [TemplateFieldValues] ([TemplateFieldId]);
CREATE INDEX [TemplateFieldValues_IX_SectionId] ON [TemplateFieldValues] ([SectionId]);
CREATE INDEX [TemplateFieldValues_IX_TemplateDocumentId] ON [TemplateFieldValues] ([TemplateDocumentId]);

CREATE TABLE [TemplatePersonProfiles] (
    [TemplatePersonProfileId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [TemplateId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    FOREIGN KEY ([PersonProfileId]) REFERENCES [PersonProfile] ([PersonProfileId]),
    FOREIGN KEY ([TemplateId]) REFERENCES [Templates] ([TemplateId])
);
CREATE INDEX [TemplatePersonProfiles_IX_TemplateId] ON [TemplatePersonProfiles] ([TemplateId]);
CREATE INDEX [TemplatePersonProfiles_IX_PersonProfileId] ON [TemplatePersonProfiles] ([PersonProfileId]);

CREATE TABLE [TemplatePrograms] (
    [TemplateProgramId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [TemplateId] int NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [IsActive] bit NOT NULL,
    FOREIGN KEY ([ZENDALIXProgramId]) REFERENCES [ZENDALIXProgram] ([ZENDALIXProgramId]),
    FOREIGN KEY ([TemplateId]) REFERENCES [Templates] ([TemplateId])
);
CREATE INDEX [TemplatePrograms_IX_TemplateId] ON [TemplatePrograms] ([TemplateId]);
CREATE INDEX [TemplatePrograms_IX_ZENDALIXProgramId] ON [TemplatePrograms] ([ZENDALIXProgramId]);

CREATE TABLE [TemplateTypes] (
    [TemplateTypeId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ShortName] nvarchar COLLATE NOCASE,
    [Description] nvarchar COLLATE NOCASE,
    [IsActive] bit NOT NULL
);

CREATE TABLE [UploadedFiles] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [FileName] nvarchar COLLATE NOCASE,
    [FileType] nvarchar COLLATE NOCASE,
    [FilePersonProgramPermissionId] int NOT NULL,
    [PeopleId] int NOT NULL,
    [ZENDALIXApplicationId] int NOT NULL,
    [TimeStamp] datetime NOT NULL,
    [DeletedByPeopleId] int,
    [DeletedDateTime] datetime,
    FOREIGN KEY ([PeopleId]) REFERENCES [People] ([PeopleId]),
    FOREIGN KEY ([ZENDALIXApplicationId]) REFERENCES [ZENDALIXApplication] ([ZENDALIXApplicationId])
);
CREATE INDEX [UploadedFiles_IX_PeopleId] ON [UploadedFiles] ([PeopleId]);
CREATE INDEX [UploadedFiles_IX_ZENDALIXApplicationId] ON [UploadedFiles] ([ZENDALIXApplicationId]);

CREATE TABLE [WorkflowAuditLogs] (
    [WorkflowAuditLogId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [PeopleId] int NOT NULL,
    [WorkflowApplicationId] int NOT NULL,
    [Action] nvarchar COLLATE NOCASE,
    [WorkflowStepId] int NOT NULL,
    [TimeStamp] datetime NOT NULL,
    FOREIGN KEY ([PeopleId]) REFERENCES [People] ([PeopleId]),
    FOREIGN KEY ([WorkflowApplicationId]) REFERENCES [WorkflowApplications] ([WorkflowApplicationId]),
    FOREIGN KEY ([WorkflowStepId]) REFERENCES [WorkflowStep] ([WorkflowStepId])
);
CREATE INDEX [WorkflowAuditLogs_IX_PeopleId] ON [WorkflowAuditLogs] ([PeopleId]);
CREATE INDEX [WorkflowAuditLogs_IX_WorkflowApplicationId] ON [WorkflowAuditLogs] ([WorkflowApplicationId]);
CREATE INDEX [WorkflowAuditLogs_IX_WorkflowStepId] ON [WorkflowAuditLogs] ([WorkflowStepId]);

CREATE TABLE [WorkflowStepRestrictions] (
    [WorkflowStepRestrictionId] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    [ZENDALIXProgramId] int NOT NULL,
    [WorkflowId] int NOT NULL,
    [PersonProfileId] int NOT NULL,
    [WorkflowStepId] int NOT NULL
);

-- ==== Reference rows (kept when the script is generated again) ====
-- Element types: the ids of Utilities/Constants.cs ElementTypeEnum, named as the migrations seed them and the code looks them up.
INSERT INTO [ElementType] ([ElementTypeId], [ShortName], [Active], [AllowDuplicate], [AllowGrid], [AllowTabs], [CanHaveMultiValue]) VALUES
    (1, 'Label', 1, 0, 0, 0, 0), (2, 'TextBox', 1, 0, 0, 0, 0), (3, 'DropDown', 1, 0, 0, 0, 0), (4, 'TextArea', 1, 0, 0, 0, 0),
    (5, 'File', 1, 0, 0, 0, 0), (6, 'Hidden', 1, 0, 0, 0, 0), (11, 'Radiobutton', 1, 0, 0, 0, 0), (12, 'CheckBox', 1, 0, 0, 0, 0),
    (13, 'Multi-Select', 1, 0, 0, 0, 1), (14, 'System Id', 1, 0, 0, 0, 0), (15, 'Calculated', 1, 0, 0, 0, 0),
    (18, 'Repeating Data Grid', 1, 0, 0, 0, 0), (19, 'Button', 1, 0, 0, 0, 0), (20, 'Hyperlink', 1, 0, 0, 0, 0),
    (22, 'CheckboxList', 1, 0, 0, 0, 1), (23, 'File Uploader', 1, 0, 0, 0, 0), (24, 'Rich Text Editor', 1, 0, 0, 0, 0),
    (25, 'Comment Box', 1, 0, 0, 0, 0), (26, 'Tab', 1, 0, 0, 0, 0), (27, 'Score', 1, 0, 0, 0, 0), (28, 'Questionnaire', 1, 0, 0, 0, 0),
    (29, 'DataGrid', 1, 0, 0, 0, 0);

-- Data types: the migrations' seed (1-5) and the ids of Constants.cs DataTypeEnum.
INSERT INTO [DataType] ([DataTypeId], [ShortName], [CreatedById], [CreatedDateTime], [LastUpdatedById], [LastUpdatedDateTime]) VALUES
    (1, 'Text', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (2, 'Int', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (3, 'DateTime', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (4, 'Money', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (5, 'GridElement', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (6, 'Percent', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (7, 'Boolean', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (8, 'Year', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (9, 'WorkflowEmail', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP);

-- Audit log actions: the migrations seed AuditEmail; PropService logs prop values under Add, Update and Delete.
INSERT INTO [AuditLogActions] ([AuditLogActionId], [ShortName], [Description], [Active]) VALUES
    (1, 'AuditEmail', 'Audit Email', 1), (2, 'Add', 'Value added', 1), (3, 'Update', 'Value changed', 1), (4, 'Delete', 'Value deleted', 1);

-- Program access (the ids of Constants.cs AccessEnum; the migrations seed the first two).
INSERT INTO [PersonProgramAccesses] ([PersonProgramAccessId], [ShortName], [CreatedById], [CreatedDateTime], [LastUpdatedById], [LastUpdatedDateTime]) VALUES
    (1, 'All Data', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (2, 'Only Users', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (3, 'User Profile Data', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP);

-- Privileges (the ids of Constants.cs PrivilegeEnum); "System Admin" is the role the access checks name.
INSERT INTO [PersonProgramPrivileges] ([PersonProgramPrivilegeId], [ShortName], [ForPrograms], [CreatedById], [CreatedDateTime], [LastUpdatedById], [LastUpdatedDateTime]) VALUES
    (1, 'Read Only', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (2, 'Editable', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (3, 'Editable With Delete', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (4, 'System Admin', 0, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (5, 'Supervisor', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP), (6, 'Grantee', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (7, 'Editable While Locked', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP);

-- Person profiles: "System Admin" holds the privilege of the same name (PeopleService: a privilege not given per program
-- belongs to the profile of its name); "Global" (Constants.cs PersonProfileEnum) is the profile of a signed-in person
-- whose Keystone roles name no profile.
INSERT INTO [PersonProfile] ([PersonProfileId], [ShortName], [Description], [CreatedById], [CreatedDateTime], [LastUpdatedById], [LastUpdatedDateTime]) VALUES
    (1, 'System Admin', 'System administrators', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP),
    (17, 'Global', 'Every signed-in person', 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP);

-- The system account the batch routes and EmailHelper name as "CSRAdmin": no Username, so nobody signs in as it.
INSERT INTO [People] ([PeopleId], [Username], [Email], [FirstName], [LastName], [PersonProfileId], [CreatedById], [CreatedDateTime], [LastUpdatedById], [LastUpdatedDateTime]) VALUES
    (1, NULL, 'CSRAdmin', 'CSR', 'Admin', 1, 0, CURRENT_TIMESTAMP, 0, CURRENT_TIMESTAMP);

-- External sources: "ESA" (ESAService.EsaExternalSourceName) links an application to its record in the funding system.
INSERT INTO [ExternalSource] ([ExternalSourceId], [Name], [Active]) VALUES (1, 'ESA', 1);

-- Template types: DocumentFieldMergeFactory merges the fields of a template whose type is named "Word".
INSERT INTO [TemplateTypes] ([TemplateTypeId], [ShortName], [Description], [IsActive]) VALUES
    (1, 'Word', 'Word document (.docx)', 1);
