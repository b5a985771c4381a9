/*
 * Queryable read of errors as DTOs, an add that takes an Error entity and answers a DTO, and
 * Dispose.
 */
using System.Linq;
using AutoMapper;
using QuareRio.Repository.Domain;
using NLog;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public interface IErrorService
    {
        IQueryable<ErrorDTO> GetAllErrorsAsQueryable();
        ErrorDTO Add(Error entity);
        void Dispose();
    }
}
