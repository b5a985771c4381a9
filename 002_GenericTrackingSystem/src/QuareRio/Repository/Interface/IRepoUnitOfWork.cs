/*
 * A unit of work that is also IDisposable and hands out a repository per entity type.
 */
using System;
using QuareRio.Data;
using QuareRio.Repository.Domain;

namespace QuareRio.Repository.Interface
{
    public interface IRepoUnitOfWork : IUnitOfWork, IDisposable
    {
        IGenericRepository<T> GetRepository<T>() where T : class;
    }
}
