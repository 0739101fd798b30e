/*
 * Transaction control: begin a transaction, then finish it with commit or rollback.
 */
namespace Privenex.Persistence.Connection
{
    public interface IDaoTransaction
    {
        void beginTran();

        void rollBackTran();

        void commitTran();
    }
}
