using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;

namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Executes identity insert commands through the database context connection owned by the current unit of work.
    /// </summary>
    public sealed class SqlIdentityInsertCommandExecutor : IIdentityInsertCommandExecutor
    {
        private readonly IRepoUnitOfWork _unitOfWork;

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlIdentityInsertCommandExecutor"/> class.
        /// </summary>
        public SqlIdentityInsertCommandExecutor(IRepoUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Executes a fixed-format identity command against the same EF connection used by explicit-ID inserts.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            // Identity insert must run on the same connection/transaction used by EF explicit-ID inserts.
            SqlRepoUnitOfWork sqlUnitOfWork = _unitOfWork as SqlRepoUnitOfWork;
            DbContext dbContext = sqlUnitOfWork?.GetDBContext();
            // Any unit of work other than SqlRepoUnitOfWork yields a null context here and fails
            // instead of running on a separate connection.
            if (dbContext == null)
            {
                throw new InvalidOperationException("Unable to resolve the database context for identity insert operations.");
            }

            DbConnection connection = dbContext.Database.Connection;
            // A connection this method opened is closed again only when the command fails; after
            // success it stays open so the session setting reaches the following EF inserts, and the
            // context closes it when disposed. A connection EF already holds open stays open for the caller.
            bool connectionWasClosed = connection.State != ConnectionState.Open;
            bool commandExecuted = false;
            if (connectionWasClosed)
            {
                connection.Open();
            }

            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;

                    // SQL Server rejects a command on a connection with a pending local
                    // transaction unless the command is enlisted in it, so the EF transaction is
                    // attached when one exists.
                    DbContextTransaction currentTransaction = dbContext.Database.CurrentTransaction;
                    if (currentTransaction != null)
                    {
                        command.Transaction = currentTransaction.UnderlyingTransaction;
                    }

                    command.ExecuteNonQuery();
                    commandExecuted = true;
                }
            }
            finally
            {
                if (connectionWasClosed && !commandExecuted)
                {
                    connection.Close();
                }
            }
        }
    }
}
