/*
 * Queryable data types as DTOs, with optional ordering over the DataType entity and an optional
 * row limit, plus Dispose.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using NLog;
using System;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface IDataTypeService
    {
        IQueryable<DataTypeDTO> GetAllAsQueryable(Func<IQueryable<DataType>, IOrderedQueryable<DataType>> orderBy = null, int? limit = null);
        void Dispose();
    }
}
