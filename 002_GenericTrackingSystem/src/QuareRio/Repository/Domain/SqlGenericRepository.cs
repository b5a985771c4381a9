/*
 * Generic Entity Framework repository over a caller-supplied DbContext and the DbSet for TEntity.
 * Read methods build a query in a fixed order: filter, optional store refresh, eager includes,
 * ordering, then row limit. Get runs the query at once, while GetAsNoTracking and GetAsQueryable
 * hand back deferred queries. Write methods only change entity states on the context, and nothing
 * is written until SaveChanges, except ExecuteSql, which runs immediately. InsertOrUpdate relies
 * on IsNewEntity to choose Added or Modified for the entity and its direct children. Repositories
 * built over the same context share its change tracker, so one SaveChanges persists everything
 * staged through any of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

using System.Web;

namespace QuareRio.Repository.Domain
{
    public class SqlGenericRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Supplied by the caller and never disposed in this class, so its lifetime belongs to
        /// whoever created it, such as SqlRepoUnitOfWork.
        /// </summary>
        private readonly DbContext _context;

        private readonly DbSet<TEntity> _dbSet;

        public SqlGenericRepository(DbContext context)
        {
            _context = context ?? throw new ArgumentNullException("context");
            // The set is looked up once and reused by every method.
            _dbSet = context.Set<TEntity>();
        }

        /// <summary>
        /// Runs the composed query immediately with ToArray, so the returned entities are already
        /// loaded and tracked, and enumerating the result again does not query the database.
        /// </summary>
        public virtual IEnumerable<TEntity> Get(Expression<Func<TEntity, bool>> filter = null, Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null, int? limit = null, bool? forceRefresh = false, params Expression<Func<TEntity, object>>[] includeProperties)
        {
            IQueryable<TEntity> query = _dbSet;

            if (filter != null)
            {
                try
                {
                    query = query.Where(filter);
                }
                catch (Exception ex2)
                {
                    HttpContext.Current.Response.Write(ex2.Message);
                    HttpContext.Current.Response.Write(ex2.InnerException);
                    HttpContext.Current.Response.End();
                }
            }

            // A null forceRefresh counts as false. With StoreWins, any tracked entities matching
            // the filtered query have their values overwritten from the database, which discards
            // unsaved edits to them.
            if (forceRefresh.GetValueOrDefault())
            {
                try { ((IObjectContextAdapter)_context).ObjectContext.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, query); } catch (Exception) { }
            }

            query = AddIncludes(query, includeProperties);

            if (orderBy != null)
                query = orderBy(query);

            // A null, zero or negative limit means no limit. Take comes after orderBy, so limit 10
            // with a descending order yields the first 10 rows of that order.
            if (limit.HasValue && limit.Value > 0)
                query = query.Take(limit.Value);

            return query.ToArray();
        }

        public virtual IEnumerable<TEntity> GetAsNoTracking(
                            Expression<Func<TEntity, bool>> filter = null,
                            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>>
                                orderBy = null,
                            int? limit = null,
                            bool? forceRefresh = false,
                            params Expression<Func<TEntity, object>>[] includeProperties)
        {
            IQueryable<TEntity> query = _dbSet;

            if (filter != null)
            {
                try
                {
                    query = query.Where(filter);
                }
                catch (Exception ex2)
                {
                    HttpContext.Current.Response.Write(ex2.Message);
                    HttpContext.Current.Response.Write(ex2.InnerException);
                    HttpContext.Current.Response.End();
                }
            }

            if (forceRefresh.GetValueOrDefault())
            {
                try
                {
                    ((IObjectContextAdapter)_context).ObjectContext.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, query);
                }
                catch (Exception)
                {

                }

            }

            query = AddIncludes(query, includeProperties);

            if (orderBy != null)
                query = orderBy(query);
            if (limit.HasValue && limit.Value > 0)
                query = query.Take(limit.Value);

            // AsNoTracking is applied last and nothing runs here; the query executes when the
            // caller enumerates it, so the context must still be alive then. Loaded entities are
            // not tracked, and edits to them are saved only after they are attached again, for
            // example through Update.
            return query.AsNoTracking();
        }



        /// <summary>
        /// Same pipeline as GetAsNoTracking but with no refresh step. An exception from the filter
        /// reaches the caller, and the query stays composable and tracked.
        /// </summary>
        public virtual IQueryable<TEntity> GetAsQueryable(
                          Expression<Func<TEntity, bool>> filter = null,
                          Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>>
                              orderBy = null,
                          int? limit = null,
                          params Expression<Func<TEntity, object>>[] includeProperties)
        {
            IQueryable<TEntity> query = _dbSet;

            if (filter != null)
            {
                query = query.Where(filter);
            }
            query = AddIncludes(query, includeProperties);

            if (orderBy != null)
                query = orderBy(query);
            if (limit.HasValue && limit.Value > 0)
                query = query.Take(limit.Value);

            return query;
        }
        public virtual IEnumerable<TEntity> Get()
        {
            // Each enumeration of the result queries the whole table.
            return _dbSet.AsEnumerable();
        }

        public virtual DbSet<TEntity> GetDbSet()
        {
            return _dbSet;
        }

        public virtual TEntity GetById(object id)
        {
            // Find looks in the context's tracked entities first and queries the database only if
            // it finds none there. It returns null when no entity has that key.
            return _dbSet.Find(id);
        }

        public virtual TEntity Insert(TEntity entity)
        {
            // The same instance is returned, marked Added. Store-generated keys, such as identity
            // columns, are filled in only after SaveChanges.
            return _dbSet.Add(entity);
        }

        public virtual void InsertRange(IEnumerable<TEntity> entities)
        {
            _dbSet.AddRange(entities);
        }

        public virtual void Delete(object id)
        {
            // When no entity has that key, Find returns null and that null is passed on unchanged.
            TEntity entityToDelete = _dbSet.Find(id);
            Delete(entityToDelete);
        }


        public virtual void ExecuteSql(string sqlCommand)
        {
            _context.Database.ExecuteSqlCommand(sqlCommand);
        }

        public virtual void Delete(TEntity entity)
        {
            // Remove works only on tracked entities, so a detached instance is attached first and
            // can then be marked Deleted.
            if (_context.Entry(entity).State == EntityState.Detached)
            {
                _dbSet.Attach(entity);
            }
            _dbSet.Remove(entity);
        }

        public virtual void DeleteRange(IEnumerable<TEntity> entities)
        {
            // Unlike Delete(TEntity), this has no attach step for detached entities.
            _dbSet.RemoveRange(entities);
        }

        public virtual void Update(TEntity entity)
        {
            _dbSet.Attach(entity);
            // Marking the entity Modified after attaching it as Unchanged makes SaveChanges write
            // every mapped column, not just the ones that changed.
            _context.Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// Stages the entity and its direct navigation properties as Added or Modified, using IsNewEntity
        /// to decide which. Only one level of children is visited.
        /// </summary>
        public virtual TEntity InsertOrUpdate(TEntity entity)
        {
            bool isNew = IsNewEntity(entity);
            var entry = _context.Entry(entity);
            // A detached entity has to enter the set through Add or Attach before it can be
            // tracked. An entity that is already tracked only has its state overwritten, so a
            // tracked entity whose key is 0 is switched to Added.
            if (entry.State == EntityState.Detached)
            {

                if (isNew)
                {
                    _dbSet.Add(entity);
                    entry.State = EntityState.Added;
                }
                else
                {
                    _dbSet.Attach(entity);
                    entry.State = EntityState.Modified;
                }
            }
            else
            {
                entry.State = isNew ? EntityState.Added : EntityState.Modified;
            }
            // The runtime type is used, so properties declared on a derived type are visited as
            // well.
            var type = entity.GetType();

            foreach (var prop in type.GetProperties())
            {
                // string implements IEnumerable, and without this check its characters would be
                // staged as children.
                if (prop.PropertyType == typeof(string))
                    continue;

                // Collection navigations: each non-null item is staged by the same Added or
                // Modified rule, in the set for the item's runtime type.
                if (typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType))
                {
                    var list = prop.GetValue(entity) as System.Collections.IEnumerable;
                    if (list != null)
                    {
                        foreach (var item in list)
                        {
                            if (item == null) continue;

                            var childIsNew = IsNewEntity(item);
                            var childEntry = _context.Entry(item);

                            if (childEntry.State == EntityState.Detached)
                            {
                                if (childIsNew)
                                {
                                    _context.Set(item.GetType()).Add(item);
                                    childEntry.State = EntityState.Added;
                                }
                                else
                                {
                                    _context.Set(item.GetType()).Attach(item);
                                    childEntry.State = EntityState.Modified;
                                }
                            }
                            else
                            {
                                childEntry.State = childIsNew ? EntityState.Added : EntityState.Modified;
                            }
                        }
                    }
                }
                else if (prop.PropertyType.IsClass)
                {
                    var child = prop.GetValue(entity);

                    if (child != null)
                    {
                        var childIsNew = IsNewEntity(child);
                        var childEntry = _context.Entry(child);

                        if (childEntry.State == EntityState.Detached)
                        {
                            if (childIsNew)
                            {
                                _context.Set(child.GetType()).Add(child);
                                childEntry.State = EntityState.Added;
                            }
                            else
                            {
                                _context.Set(child.GetType()).Attach(child);
                                childEntry.State = EntityState.Modified;
                            }
                        }
                        else
                        {
                            childEntry.State = childIsNew ? EntityState.Added : EntityState.Modified;
                        }
                    }
                }
            }

            return entity;
        }
        public virtual void Detach(TEntity entity)
        {
            _context.Entry(entity).State = EntityState.Detached;
        }

        public virtual void SaveChanges()
           => _context.SaveChanges();

        /// <summary>
        /// Each expression becomes one Include on the query. A params call with no arguments passes
        /// an empty array, so the null check matters only when null is passed explicitly.
        /// </summary>
        private static IQueryable<TEntity> AddIncludes(IQueryable<TEntity> query,
                                                        IEnumerable<Expression<Func<TEntity, object>>>
                                                            includeProperties)
        {
            if (includeProperties != null)
            {
                foreach (var includeProperty in includeProperties)
                {
                    query = query.Include(includeProperty);
                }
            }

            return query;
        }

        /// <summary>
        /// Looks for a property named Id first, then for the type name plus Id; for example,
        /// PropGroupContainer uses PropGroupContainerId, and a value of 0 means new. The entity
        /// counts as new only when that key is an int equal to 0 or a Guid equal to Guid.Empty. Any
        /// other key type, or having no matching property, returns false, so the object is treated
        /// as existing.
        /// </summary>
        internal static bool IsNewEntity(object obj)
        {
            var type = obj.GetType();

            System.Reflection.PropertyInfo pk = type.GetProperty("Id");
            if (pk == null)
            {
                pk = type.GetProperty(type.Name + "Id");
            }

            if (pk != null)
            {
                var val = pk.GetValue(obj);
                if (val is int intVal && intVal == 0) return true;
                if (val is Guid guidVal && guidVal == Guid.Empty) return true;
            }
            return false;
        }

    }
}
