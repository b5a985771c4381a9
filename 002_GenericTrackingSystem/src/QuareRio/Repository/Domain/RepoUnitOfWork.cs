namespace QuareRio.Repository.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Threading.Tasks;
    using QuareRio.Repository.Interface;

    /// <summary>
    /// This is the repository pattern implementation, please note that in order to 
    /// maintain clean separation of concerns, exceed of any business logic should not occur 
    /// within this code, please use this code as a repository implementation only
    /// </summary>
    public abstract class RepoUnitOfWork : Disposable, IRepoUnitOfWork
    {
        /// <summary>
        /// Save the changes
        /// </summary>
        public abstract void Save();


        
        /// <summary>
        /// Save the changes
        /// </summary>
        public abstract void SaveChanges();
      

        /// <summary>
        ///  Save the changes asyncrontously
        /// </summary>
        /// <returns></returns>
        public abstract Task SaveChangesAsync();

        /// <summary>
        /// Create the Repository Instance.
        /// </summary>
        /// <typeparam name="T">Model Type</typeparam>
        /// <returns></returns>
        public abstract IGenericRepository<T> GetRepository<T>()
            where T : class;

        /// <summary>
        /// Gets the List of Model Entity including the included names.
        /// </summary>
        /// <typeparam name="T">Model Type</typeparam>
        /// <returns>List of Model Entity</returns>
        public abstract IEnumerable<T> Get<T>() where T : class;

        /// <summary>
        /// Gets the DbSet
        /// </summary>
        /// <typeparam name="T">Db Set Type</typeparam>
        /// <returns>Db Set</returns>
        public abstract IDbSet<T> GetDbSet<T>() where T : class;

        /// <summary>
        /// Gets the  Query Interface of the selected data type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public abstract IQueryable<T> GetQuery<T>()
            where T : class;
    }
}
