/*
 * Contract for element classes and icon classes: lookups by id, lists, queryable and enumerable
 * reads with optional ordering and limit, and add, update and disable on entities.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface IElementClassService
    {
        ElementClassDTO GetById(int id);
        IconClassDTO GetByIconClassId(int id);
        IQueryable<IconClassDTO> GetAllIconClassesAsQueryable(Func<IQueryable<IconClass>,
                                           IOrderedQueryable<IconClass>> orderBy = null, int? limit = null);
        List<ElementClassDTO> GetElementClassList();
        /// <summary>
        /// A call with no argument binds to the parameterless GetElementClassList above, because C#
        /// prefers the candidate that needs no default; pass active explicitly to reach this one.
        /// </summary>
        List<ElementClassDTO> GetElementClassList(bool active = false);
        IEnumerable<ElementClassDTO> GetAll(Func<IQueryable<ElementClass>,
                                            IOrderedQueryable<ElementClass>> orderBy = null, int? limit = null);
        /// <summary>
        /// The same rule holds for GetAll and GetAllAsQueryable: with no arguments the
        /// parameterless overload is chosen.
        /// </summary>
        IEnumerable<ElementClassDTO> GetAll();
        IQueryable<ElementClassDTO> GetAllAsQueryable();
        IQueryable<ElementClassDTO> GetAllAsQueryable(Func<IQueryable<ElementClass>,
                                           IOrderedQueryable<ElementClass>> orderBy = null, int? limit = null);
        /// <summary>
        /// Add takes an entity and answers a DTO; Update and Disable take entities and answer
        /// nothing.
        /// </summary>
        ElementClassDTO Add(ElementClass entity);
        void Update(ElementClass entity);
        void Disable(ElementClass entity);
        void Dispose();
    }
}
