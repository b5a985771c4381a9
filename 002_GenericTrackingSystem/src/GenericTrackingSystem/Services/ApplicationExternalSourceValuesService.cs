/*
 * Reads and creates the links between an application and a reference id held by an external
 * source, through the repository unit of work given to the constructor. Lookups return the first
 * match or null. Non-positive ids or blank strings are rejected first with an exception that
 * carries the invalid-parameter resource message. Creating a link resolves an active external
 * source by name, inserts the record and saves it at once.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model.Datagrid;
using HandlebarsDotNet;
using Microsoft.Ajax.Utilities;
using MigraDoc;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net.Http;
using System.Web;
using static System.Net.Mime.MediaTypeNames;
using GenericTrackingSystem.Properties;
using System.ComponentModel.Design;
using System.Diagnostics.Eventing.Reader;
using System.Data.SqlClient;

namespace GenericTrackingSystem.Services
{
    public class ApplicationExternalSourceValuesService
    {
        public IRepoUnitOfWork unitOfWork { get; private set; }

        public ApplicationExternalSourceValuesService(
            IRepoUnitOfWork unitOfWork
            )
        {
            this.unitOfWork = unitOfWork;
        }

        // Get records by Id
        public ApplicationExternalSourceValue GetApplicationExternalSourceValueById(int Id)
        {
            // Zero and negative ids are rejected before any query runs, with a plain Exception
            // rather than an argument exception.
            if (Id <= 0)
                throw new Exception(Resources.Error_InvalidParameter);

            return unitOfWork.GetRepository<ApplicationExternalSourceValue>()
                    .Get(i => i.ExternalSourceValueId == Id)
                    .FirstOrDefault();
        }

        // Get records by ZENDALIXApplication
        public ApplicationExternalSourceValue GetExternalSourceByApplicationId(int ZENDALIXApplicationId)
        {
            if (ZENDALIXApplicationId <= 0)
                throw new Exception(Resources.Error_InvalidParameter);

            // Returns one record, the first the query yields, even when the application is linked
            // to several external sources.
            return unitOfWork.GetRepository<ApplicationExternalSourceValue>().Get(i => i.ZENDALIXApplicationId == ZENDALIXApplicationId).FirstOrDefault();
        }

        // Get records by external source name and reference id
        public ApplicationExternalSourceValue GetExternalSourceValueBySourceAndReferenceId(string ReferenceId, string name)
        {
            // Both the reference id and the source name must be non-blank before the lookup runs.
            if (ReferenceId.IsNullOrWhiteSpace() || name.IsNullOrWhiteSpace())
                throw new Exception(Resources.Error_InvalidParameter);

            // The source is matched by name through the ExternalSource navigation property, not by
            // its id.
            return unitOfWork.GetRepository<ApplicationExternalSourceValue>()
                   .Get(i => i.ExternalReferenceID == ReferenceId && i.ExternalSource.Name == name)
                   .FirstOrDefault();
        }

        /// <summary>
        /// Inserts without saving, so a caller must call SaveChanges on the unit of work, as
        /// AddApplicationSourceValue does.
        /// </summary>
        public ApplicationExternalSourceValue Add(ApplicationExternalSourceValue entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            return unitOfWork.GetRepository<ApplicationExternalSourceValue>().Insert(entity);
        }

        // Add records to the ApplicationExternalSourceValue table
        public void AddApplicationSourceValue(int ZENDALIXApplicationId, string ExternalReferenceId, string ExernalSourceName)
        {
            // The source name is not checked here. An unknown or inactive name fails the lookup
            // below and raises the same error.
            if (ZENDALIXApplicationId <= 0 || ExternalReferenceId.IsNullOrWhiteSpace())
                throw new Exception(Resources.Error_InvalidParameter);

            // Only active sources qualify, so no link is created against a deactivated source.
            var externalSource = unitOfWork.GetRepository<ExternalSource>().Get(x => x.Name == ExernalSourceName && x.Active == true).FirstOrDefault();
            if (externalSource == null)
                throw new Exception(Resources.Error_InvalidParameter);

            var appExternalSourceValue = new ApplicationExternalSourceValue()
            {
                ZENDALIXApplicationId = ZENDALIXApplicationId,
                ExternalSourceId = externalSource.ExternalSourceId,
                ExternalReferenceID = ExternalReferenceId,
            };

            // The insert is committed right away, so this method stores the link on its own.
            Add(appExternalSourceValue);
            unitOfWork.SaveChanges();
        }
    }
}
