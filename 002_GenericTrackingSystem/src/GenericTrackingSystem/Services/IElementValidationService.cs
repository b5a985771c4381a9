/*
 * Only a queryable read of element validations as DTOs, with optional ordering over the entity and
 * an optional limit, plus Dispose.
 */
using System;
using System.Linq;
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using NLog;

namespace GenericTrackingSystem.Services
{
    public interface IElementValidationService
    {
        IQueryable<ElementValidationDTO> GetAllElementValidationsAsQueryable(Func<IQueryable<ElementValidation>,
                                          IOrderedQueryable<ElementValidation>> orderBy = null, int? limit = null);
        void Dispose();
    }
}
