/*
 * Generic repository over an Entity Framework entity set: reads as enumerables, no-tracking
 * enumerables or queryables with optional filter, ordering, limit and eager includes, lookups by
 * key, inserts, updates, deletes, detaching, raw SQL and saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace QuareRio.Repository.Domain
{
    public interface IGenericRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Get() with no arguments binds here, not to the all-optional overload below.
        /// </summary>
        IEnumerable<TEntity> Get();
        DbSet<TEntity> GetDbSet();
        /// <summary>
        /// forceRefresh is a nullable bool defaulting to false; includeProperties is params, so any
        /// number of include expressions can follow.
        /// </summary>
        IEnumerable<TEntity> Get(Expression<Func<TEntity, bool>> filter = null, Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null, int? limit = null, bool? forceRefresh = false, params Expression<Func<TEntity, object>>[] includeProperties);
        IEnumerable<TEntity> GetAsNoTracking(Expression<Func<TEntity, bool>> filter = null, Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null, int? limit = null, bool? forceRefresh = false, params Expression<Func<TEntity, object>>[] includeProperties);
        /// <summary>
        /// The queryable read has no forceRefresh, and its results stay an unexecuted query until
        /// enumerated.
        /// </summary>
        IQueryable<TEntity> GetAsQueryable(Expression<Func<TEntity, bool>> filter = null, Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null, int? limit = null, params Expression<Func<TEntity, object>>[] includeProperties);
        /// <summary>
        /// The key is typed object, so callers pass whatever key type the entity uses.
        /// </summary>
        TEntity GetById(object id);
        /// <summary>
        /// ESAService inserts, calls SaveChanges on the unit of work, and only then reads the new
        /// application's id from the returned entity.
        /// </summary>
        TEntity Insert(TEntity entity);
        TEntity InsertOrUpdate(TEntity entity);
        void InsertRange(IEnumerable<TEntity> entities);
        void Delete(object id);
        void Delete(TEntity entity);
        void DeleteRange(IEnumerable<TEntity> entities);
        void ExecuteSql(string sqlCommand);
        void Update(TEntity entity);
        void Detach(TEntity entity);
        void SaveChanges();
    }
}
