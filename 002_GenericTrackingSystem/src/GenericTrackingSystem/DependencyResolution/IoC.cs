/*
 * Builds the application's StructureMap container. It first scans assemblies for conventional
 * interface-to-class pairs, then explicitly registers data access, logging, request info,
 * settings, caching, AutoMapper and program export/import types. Types that depend on DbContext or
 * IRepoUnitOfWork share one instance per HTTP request, while the lookup cache and the mapper live
 * as single instances for the process. The configuration goes into the static ObjectFactory, and
 * the method returns that same container.
 */
using AutoMapper;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model.MappingProfiles;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Services.BusinessLogic;
using GenericTrackingSystem.Services.ProgramExport;
using GenericTrackingSystem.Utilities;
using StructureMap;
using System.Data.Entity;
using System.Web;

namespace GenericTrackingSystem.DependencyResolution 
{
    public static class IoC
    {
        /// <summary>
        /// ObjectFactory is static, so the configuration built here is process-wide and is seen by
        /// every caller that resolves through ObjectFactory.
        /// </summary>
        public static IContainer Initialize()
        {
            ObjectFactory.Initialize(x =>
            {
                x.Scan(scan =>
                {
                    // TheCallingAssembly is the assembly that calls Scan, which is this web
                    // project; AssembliesFromApplicationBaseDirectory adds every assembly in the
                    // application base folder, so referenced libraries are scanned too.
                    scan.TheCallingAssembly();
                    // WithDefaultConventions pairs an interface such as IWidget with a concrete
                    // class Widget in the same namespace, covering every service that is not
                    // listed explicitly below.
                    scan.WithDefaultConventions();
                    scan.AssembliesFromApplicationBaseDirectory();
                });

                // HttpContextScoped keeps one TrackingSystem context per HTTP request, so
                // everything resolved during that request shares the same change tracking and
                // connection.
                x.For<DbContext>().HttpContextScoped().Use<QuareRio.Repository.Domain.TrackingSystem>();
                // The unit of work has the same per-request lifetime as the context, so the two
                // are created and ended together.
                x.For<IRepoUnitOfWork>().HttpContextScoped().Use<SqlRepoUnitOfWork>();
                // Open generic binding: a request for IGenericRepository<T> for any T is built as
                // SqlGenericRepository<T>, so no entity needs its own registration.
                x.For(typeof(IGenericRepository<>)).Use(typeof(SqlGenericRepository<>));
                x.For<IAppLogger>().Use<AppLogger>();

                //services
                x.For<Services.IEsaApiClient>().Use<Services.EsaApiHttpClient>();
                x.For<Services.IHttpRedirector>().Use<Services.HttpRedirector>();

                x.For<ICurrentRequestInfo>().Use<HttpContextRequestInfo>();
                x.For<Utilities.IAppSettings>().Use<Utilities.AppSettingsWrapper>();
                // Singleton lifecycle: one LookupCacheService serves every request and user for
                // the life of the process, so whatever it caches is shared.
                x.For<ILookupCacheService>().Singleton().Use<LookupCacheService>();
                // This factory runs on the first resolution of IMapper, and the singleton
                // lifecycle then reuses that one mapper; a new mapping profile is picked up only
                // once it is added to the list below.
                x.For<AutoMapper.IMapper>().Singleton().Use(() =>
                {
                    var config = new MapperConfiguration(cfg =>
                    {
                        cfg.AddProfile<WorkflowStepProfile>();
                        cfg.AddProfile<EmailTemplateProgramProfile>();
                        cfg.AddProfile<WorkflowStepProcessProfile>();
                        cfg.AddProfile<WorkflowProfile>();
                        cfg.AddProfile<WorkflowAuditLogProfile>();
                        cfg.AddProfile<WorkflowApplicationProfile>();
                        cfg.AddProfile<UploadedFilesProfile>();
                        cfg.AddProfile<TemplateProgramProfile>();
                        cfg.AddProfile<TemplatesProfile>();
                        cfg.AddProfile<TemplateTypeProfile>();
                        cfg.AddProfile<TemplateFieldValueProfile>();
                        cfg.AddProfile<TemplateFieldProfile>();
                        cfg.AddProfile<TemplatePersonProfileProfile>();
                        cfg.AddProfile<TemplateDocumentProfile>();
                        cfg.AddProfile<TemplateApplicationProfile>();
                        cfg.AddProfile<TabPropProfile>();
                        cfg.AddProfile<TabProfile>();
                        cfg.AddProfile<TabDetailProfile>();
                        cfg.AddProfile<TabContainerPropertyProfile>();
                        cfg.AddProfile<SectionProfile>();
                        cfg.AddProfile<ScorePropListValueProfile>();
                        cfg.AddProfile<ScoreProfile>();
                        cfg.AddProfile<QuestionnaireProfile>();
                        cfg.AddProfile<QuestionnaireContainerPropertyProfile>();
                        cfg.AddProfile<QuestionGroupFormatProfile>();
                        cfg.AddProfile<PropValueProfile>();
                        cfg.AddProfile<PropValuePersonProfilePrivilegeProfile>();
                        cfg.AddProfile<PropProfile>();
                        cfg.AddProfile<PropListValueProfile>();
                        cfg.AddProfile<PropListValueLuProfile>();
                        cfg.AddProfile<PropListProfile>();
                        cfg.AddProfile<PropFormatProfile>();
                        cfg.AddProfile<PropCalcPropProfile>();
                        cfg.AddProfile<PropCalcProfile>();
                        cfg.AddProfile<PropCalcActionValueProfile>();
                        cfg.AddProfile<PropCalcActionProfile>();
                        cfg.AddProfile<ProgramTypeProfile>();
                        cfg.AddProfile<ProgramPageProfile>();
                        cfg.AddProfile<ProgramPageFeatureProfile>();
                        cfg.AddProfile<ProgramPageFeatureDetailProfile>();
                        cfg.AddProfile<PersonSectionProfile>();
                        cfg.AddProfile<PersonRuleProfile>();
                        cfg.AddProfile<PersonPropProfile>();
                        cfg.AddProfile<PersonProgramProfile>();
                        cfg.AddProfile<PersonProgramPrivilegeProfile>();
                        cfg.AddProfile<PersonProgramAccessProfile>();
                        cfg.AddProfile<PersonProfileProfile>();
                        cfg.AddProfile<PeopleSessionProfile>();
                        cfg.AddProfile<PeopleProfile>();
                        cfg.AddProfile<PeoplePersonProfileProfile>();
                        cfg.AddProfile<PeopleApplicationProfile>();
                        cfg.AddProfile<PageFeatureProfile>();
                        cfg.AddProfile<NavigationProfile>();
                        cfg.AddProfile<IconClassProfile>();
                        cfg.AddProfile<ZENDALIXSystemProfile>();
                        cfg.AddProfile<ZENDALIXProgramProfile>();
                        cfg.AddProfile<ZENDALIXApplicationProfile>();
                        cfg.AddProfile<GridRepeatableValueProfile>();
                        cfg.AddProfile<GridRepeatableValuePersonProfilePrivilegeProfile>();
                        cfg.AddProfile<GridRepeatablePropProfile>();
                        cfg.AddProfile<DatagridConfigProfile>();
                        cfg.AddProfile<GridRepeatableProfile>();
                        cfg.AddProfile<GridRepeatableContainerPropertyProfile>();
                        cfg.AddProfile<ExternalSourceProfile>();
                        cfg.AddProfile<ErrorProfile>();
                        cfg.AddProfile<EmailTemplateProfile>();
                        cfg.AddProfile<ElementValidationTypeProfile>();
                        cfg.AddProfile<ElementValidationProfile>();
                        cfg.AddProfile<ElementTypeProfile>();
                        cfg.AddProfile<ElementTypePersonPropAccessProfile>();
                        cfg.AddProfile<ElementClassProfile>();
                        cfg.AddProfile<ElementClassElementTypeProfile>();
                        cfg.AddProfile<DataTypeProfile>();
                        cfg.AddProfile<DataGridValueProfile>();
                        cfg.AddProfile<BatchEmailConditionProfile>();
                        cfg.AddProfile<BatchEmailProfile>();
                        cfg.AddProfile<BatchEmailProgramProfile>();
                        cfg.AddProfile<AuditLogValueProfile>();
                        cfg.AddProfile<AuditLogProfile>();
                        cfg.AddProfile<AuditLogActionProfile>();
                        cfg.AddProfile<EmailTemplatePropProfile>();
                        cfg.AddProfile<AssignPartnerProfile>();
                        cfg.AddProfile<ESAProfiles>();
                        cfg.AddProfile<PropCalcActionConditionProfile>();
                        cfg.AddProfile<NavigationPrivilegesProfile>();
                    });
                    // Throws if any destination member in these profiles is left unmapped, so a
                    // broken profile fails when IMapper is first resolved rather than at a later
                    // Map call.
                    config.AssertConfigurationIsValid();
                    return config.CreateMapper();
                });

                // Program Export/Import Services
                x.For<IPackageChecksumService>().Use<PackageChecksumService>();
                x.For<IProgramPackageWriter>().Use<ProgramPackageWriter>();
                x.For<IProgramPackageReader>().Use<ProgramPackageReader>();
                x.For<IProgramImportValidationService>().Use<ProgramImportValidationService>();
                x.For<IProgramImportTransactionFactory>().Use<ProgramImportTransactionFactory>();

                // Import Workbench: IDENTITY_INSERT + orchestration
                x.For<IIdentityInsertCommandExecutor>().Use<SqlIdentityInsertCommandExecutor>();
                x.For<IIdentityInsertService>().Use<SqlIdentityInsertService>();
                x.For<IProgramExportService>().Use<ProgramExportService>();
                x.For<IProgramCloneImportService>().Use<ProgramCloneImportService>();
                x.For<IProgramPreserveIdImportService>().Use<ProgramPreserveIdImportService>();
            });

            // This is the same static container that ObjectFactory uses, so resolving through
            // either one gives the same registrations and singletons.
            return ObjectFactory.Container;
        }
    }
}
