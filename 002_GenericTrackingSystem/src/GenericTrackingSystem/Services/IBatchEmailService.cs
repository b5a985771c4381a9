/*
 * Contract for batch e-mails and their conditions: list all, build the admin view model, and
 * create, update or delete either kind.
 */
using System.Collections.Generic;
using System.Web;
using QuareRio.Repository.Domain;
using NLog;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System.ComponentModel.DataAnnotations;
using QuareRio.Repository.Domain.Enums;

namespace GenericTrackingSystem.Services
{
    public interface IBatchEmailService
    {
        List<BatchEmailDTO> GetAll();
        GenericTrackingSystem.Repository.Model.BatchEmailTemplateAdminViewModel GetBatchTemplateAdminViewModel();
        void DeleteBatchEmail(int id);
        /// <summary>
        /// Update and Create are overloaded on the DTO type, so the argument's static type picks
        /// the batch-email or the condition version; each takes the acting peopleId.
        /// </summary>
        BatchEmailDTO Update(BatchEmailDTO dto, int peopleId);
        BatchEmailDTO Create(BatchEmailDTO dto, int peopleId);
        void DeleteBatchEmailCondition(int id);
        BatchEmailConditionDTO Update(BatchEmailConditionDTO dto, int peopleId);
        BatchEmailConditionDTO Create(BatchEmailConditionDTO dto, int peopleId);
    }
}
