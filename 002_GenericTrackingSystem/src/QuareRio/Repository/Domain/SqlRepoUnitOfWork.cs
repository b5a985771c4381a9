/*
 * Unit of work over one DbContext that it takes at construction. Every repository, set and query
 * it hands out uses that same context, so changes staged anywhere are persisted together by Save,
 * SaveChanges or SaveChangesAsync. Disposing the unit of work disposes the context.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace QuareRio.Repository.Domain
{
    public class SqlRepoUnitOfWork : RepoUnitOfWork
    {
        private readonly DbContext _context;

        public SqlRepoUnitOfWork(DbContext context)
        {
            _context = context;
        }

        public DbContext GetDBContext()
        {
            return _context;
        }

        /// <summary>
        /// A new repository instance is created on each call, but it shares this context and its
        /// tracked changes.
        /// </summary>
        public override IGenericRepository<T> GetRepository<T>()
        {
            return new SqlGenericRepository<T>(_context);
        }
        public override IEnumerable<T> Get<T>()
        {
            return new SqlGenericRepository<T>(_context).Get();
        }
        public override IDbSet<T> GetDbSet<T>()
        {
            return _context.Set<T>();
        }
        public override IQueryable<T> GetQuery<T>()
        {
            return GetDbSet<T>();
        }

        /// <summary>
        /// Save and SaveChanges do the same thing.
        /// </summary>
        public override void Save()
        {
            _context.SaveChanges();
        }

        public override void SaveChanges()
        {
            _context.SaveChanges();
        }

        public override async Task SaveChangesAsync()
        {
            await _context.SaveChangesAsync();
        }

        /// <summary>
        /// After disposal, repositories and queries obtained from this unit of work can no longer
        /// reach the database.
        /// </summary>
        protected override void DisposeManaged()
        {
            _context.Dispose();
        }

    }
}
