/*
 * Contract for programs: reads by id and system, lists and queryable reads, save, two delete
 * members, an admin check for a profile, queryable privilege, access and page reads, program
 * props, and the ESA program mapping lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using NLog;

namespace GenericTrackingSystem.Services
{
    public interface IGSXProgramService
    {
        ZENDALIXProgramDTO GetProgramById(int programId);
        ZENDALIXProgramDTO GetProgram(int programId, int systemId);
        List<ZENDALIXProgramDTO> GetZENDALIXProgramList();
        IEnumerable<ZENDALIXProgramDTO> GetAll(Func<IQueryable<ZENDALIXProgram>, IOrderedQueryable<ZENDALIXProgram>> orderBy = null, int? limit = null);
        /// <summary>
        /// With no arguments, the parameterless GetAll and GetAllAsQueryable are chosen over the
        /// overloads with optional parameters.
        /// </summary>
        IEnumerable<ZENDALIXProgramDTO> GetAll();
        IQueryable<ZENDALIXProgramDTO> GetAllAsQueryable();
        IQueryable<ZENDALIXProgramDTO> GetAllAsQueryable(Func<IQueryable<ZENDALIXProgram>, IOrderedQueryable<ZENDALIXProgram>> orderBy = null, int? limit = null);
        IQueryable<ZENDALIXProgramDTO> GetAllAsQueryableWithSystemAndNavigation();
        ZENDALIXProgramDTO SaveProgram(ZENDALIXProgramDTO program, int peopleId);
        /// <summary>
        /// Kept separate from HardDeleteProgram below.
        /// </summary>
        void Delete(int programId);
        /// <summary>
        /// Unlike Delete, this one also takes a person, as a Guid rather than the int peopleId that
        /// SaveProgram uses.
        /// </summary>
        void HardDeleteProgram(int programId, Guid peopleGuid);
        bool IsProfileProgramAdmin(int profileId, int programID);
        IQueryable<PersonProgramPrivilegeDTO> GetAllPersonProgramPrivilegeAsQueryable();
        IQueryable<PersonProgramAccessDTO> GetAllPersonProgramAccessAsQueryable();
        IQueryable<ProgramPageDTO> GetAllProgramPageAsQueryable();
        void Dispose();
        List<PropDTO> GetProgramProps(int programId);
        /// <summary>
        /// ESAService matches an ESA record's MelbenexProgramId against
        /// QuareRioEsaProgramMapping.ESAProgramId.
        /// </summary>
        QuareRioEsaProgramMappingDTO GetQuareRioProgramIDForESAProgram(int MelbenexProgramID);
    }
}
