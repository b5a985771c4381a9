namespace QuareRio.Data
{
    /// <summary>
    /// Commits the changes tracked by a unit of work.
    /// </summary>
    public interface IUnitOfWork
    {
        void Save();

        void SaveChanges();
    }
}
