/*
 * Contract for element types: queryable DTO reads with optional ordering and limit, fetch by id,
 * save and delete.
 */
using System;
using System.Linq;
using QuareRio.Repository.Domain;
using AutoMapper;
using NLog;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public interface IElementTypeService
    {
        IQueryable<ElementTypeDTO> GetAllAsQueryable(Func<IQueryable<ElementType>,
                                          IOrderedQueryable<ElementType>> orderBy = null, int? limit = null);
        ElementTypeDTO GetById(int elementTypeId);
        /// <summary>
        /// Save takes and answers a DTO, unlike the entity-based writes of IElementClassService.
        /// </summary>
        ElementTypeDTO Save(ElementTypeDTO dto);
        void Delete(int elementTypeId);
        void Dispose();
    }
}
