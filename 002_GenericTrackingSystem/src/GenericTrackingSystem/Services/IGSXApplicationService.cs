/*
 * Contract for applications: reads by id, program, access level and user profile, queryable reads
 * with optional ordering and limit, add and update, naming and creating new applications, an
 * assignment lookup, and a bulk call that sets isDeleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using NLog;

namespace GenericTrackingSystem.Services
{
    public interface IGSXApplicationService
    {
        void Dispose();
        ZENDALIXApplicationDTO GetApplicationById(int applicationId);
        IEnumerable<ZENDALIXApplicationDTO> GetAllByProgramId(int programId);
        List<ZENDALIXApplicationDTO> GetZENDALIXApplicationList();
        /// <summary>
        /// withArchive and withDeleted default to false; accessLevel, programId and peopleId are
        /// required.
        /// </summary>
        List<ZENDALIXApplicationDTO> GetZENDALIXApplicationListByProgramAndAccessLevel(int accessLevel, int programId, int peopleId, bool withArchive = false, bool withDeleted = false);
        IEnumerable<ZENDALIXApplicationDTO> GetAll(Func<IQueryable<ZENDALIXApplication>, IOrderedQueryable<ZENDALIXApplication>> orderBy = null, int? limit = null);
        /// <summary>
        /// With no arguments, C# binds GetAll to this parameterless overload rather than the one
        /// above; GetAllAsQueryable below works the same way.
        /// </summary>
        IEnumerable<ZENDALIXApplicationDTO> GetAll();
        IQueryable<ZENDALIXApplicationDTO> GetAllAsQueryable();
        IQueryable<ZENDALIXApplicationDTO> GetAllAsQueryable(Func<IQueryable<ZENDALIXApplication>, IOrderedQueryable<ZENDALIXApplication>> orderBy = null, int? limit = null);
        IQueryable<ZENDALIXApplicationDTO> GetAllAsQueryableWithPrograms();
        ZENDALIXApplicationDTO Add(ZENDALIXApplication entity);
        void Update(ZENDALIXApplication entity);
        /// <summary>
        /// Update is overloaded for the entity and the DTO, and the argument's static type picks
        /// one.
        /// </summary>
        void Update(ZENDALIXApplicationDTO entity);
        IEnumerable<ZENDALIXApplicationDTO> GetZENDALIXApplicationListForCurrentUserProfile(int peopleId, int programId);
        ZENDALIXApplication GetApplicationWithProgramSectionById(int appId);
        string GetNewApplicationName(int programId);
        /// <summary>
        /// ContractNumber is optional; the acting user's name and people id are passed separately.
        /// </summary>
        ZENDALIXApplicationDTO CreateNewZENDALIXApplication(string accesingUserName, int accessingPeopleId, int programId, string ContractNumber = "");
        int GetPeopleForACDApplicationAssignment(int programId, int profileId);
        /// <summary>
        /// One peopleId and one isDeleted value apply to the whole id list; isBulkEditAction
        /// defaults to false, and the result type lives in Repository.Model.Response.
        /// </summary>
        Repository.Model.Response.BulkOperationResultDTO SetApplicationsDeleted(List<int> applicationIds, int peopleId, bool isDeleted, bool isBulkEditAction = false);
    }
}
