/*
 * Contract for uploaded files tied to applications and properties: fetch by id, file names, lists
 * for a person, save, id lists, and deletion of records, blob copies and orphans.
 */
using System;
using System.Collections.Generic;
using QuareRio.Repository.Domain;
using AutoMapper;
using NLog;
using Azure.Storage.Blobs;
using GenericTrackingSystem.Repository.Model;
using System.Web.UI.WebControls;
using QuareRio.Repository.Domain.Enums;

namespace GenericTrackingSystem.Services
{
    public interface IFileUploadService
    {
        UploadedFilesDTO GetFileById(int id);
        void Dispose();
        /// <summary>
        /// rowNumber and questionId default to -1 and tabDetailId to null.
        /// </summary>
        List<string> GetFileNamesByPropIdAppIdRowNumberQuestionId(int propId, int appId, int rowNumber = -1, int questionId = -1, int? tabDetailId = null);
        List<UploadedFilesDTO> GetUploadedFiles(List<int> fileIds, PeopleDTO people, int programId);
        List<UploadedFilesDTO> GetAllFilesForApplication(int applicationId, int peopleId);
        /// <summary>
        /// Here questionId defaults to null, not -1 as in the name lookup above, while rowNumber
        /// still defaults to -1; the method answers an int.
        /// </summary>
        int SaveUpdateFile(string fileName, int filePersonProgramPrivilege, int appId, int propId, int peopleId, int personProfileId, int rowNumber = -1, int? questionId = null, int? tabDetailId = null);
        List<int> GetNonDeletedFileIdsForApplication(int applicationId);
        List<int> GetPropAndGridValueFileIdsForApplication(int applicationId);
        /// <summary>
        /// The caller passes the deletion time; blob deletion is a separate member below.
        /// </summary>
        void DeleteFiles(List<int> fileIds, int peopleId, DateTime currentDate);
        void DeleteFilesFromBlobStorage(List<int> fileIds);
        void DeleteOrphanedFilesFromApplication(int applicationId, int peopleId, DateTime currentDate);
        /// <summary>
        /// Ids are chosen per application and privilege id.
        /// </summary>
        List<int> GetHiddenFileIds(int applicationId, int privilegeId);
    }
}
