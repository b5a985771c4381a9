/*
 * Contract for comments on an application: list, fetch one, delete by id, and a single save method
 * for new or existing comments.
 */
using System;
using System.Collections.Generic;
using QuareRio.Repository.Domain;
using NLog;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public interface ICommentsService
    {
        List<CommentDTO> GetCommentsByApplicationId(int applicationId);
        /// <summary>
        /// existingId defaults to 0, and the timestamp is an argument the caller supplies.
        /// </summary>
        void SaveUpdateComment(DateTime timeStamp, int userId, int applicationId, string comment, int propId, int sectionId, int existingId = 0);
        void DeleteComment(int commentId);
        CommentDTO GetSingleComment(int commentId);
        void Dispose();
    }
}
