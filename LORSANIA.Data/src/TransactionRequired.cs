/*
 * Wraps an NHibernate session transaction for a using block. The constructor reuses the session's
 * active transaction or begins a new one. Only the instance that began the transaction commits or
 * rolls it back. The expected order is construct, do the work, call Commit, then dispose.
 * Disposing without a commit rolls back an owned transaction.
 */
using System;
using NHibernate;

namespace LORSANIA.Data
{
    public sealed class TransactionRequired : IDisposable
    {
        ITransaction transaction;
        bool shouldCommit;
        bool wasCommitted;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TransactionRequired(ISession session)
        {
            if (session == null) 
                throw new ArgumentNullException("nhSession");
            transaction = session.Transaction;
            // When an outer transaction is already active, ShouldCommit stays false. Commit,
            // RollbackTransaction and Dispose then return at once and leave the outer transaction
            // to its owner.
            if (!IsTransactionOpen(transaction))
            {
                transaction = session.BeginTransaction();
                ShouldCommit = true;
            }
        }

        public bool ShouldCommit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.shouldCommit; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.shouldCommit = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Commit()
        {
            if (!ShouldCommit)
                return;
            // A second Commit on the same instance throws. The flag is set before committing, so
            // an attempt that failed also counts.
            if (wasCommitted)
                throw new InvalidOperationException("The transaction was not marked for commit.");
            wasCommitted = true;
            try
            {
                if (IsTransactionOpen(transaction))
                {
                    transaction.Commit();
                    transaction = null;
                }
            }
            catch (HibernateException)
            {
                // Rolls back the owned transaction and then rethrows the original exception to the
                // caller.
                RollbackTransaction();
                throw;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RollbackTransaction()
        {
            if (!ShouldCommit)
                return;
            wasCommitted = true;
            if (IsTransactionOpen(transaction))
            {
                transaction.Rollback();
            }
            // Clearing the reference makes any later rollback on this instance do nothing.
            transaction = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsTransactionOpen(ITransaction tx)
        {
            return tx != null && tx.IsActive;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // After a successful Commit the transaction reference is null, so this performs no
            // rollback and only marks the instance finished.
            if (ShouldCommit)
            {
                RollbackTransaction();
            }
        }
    }
}
