/*
 * Contract for an object that is given a transaction and creates, updates, deletes and looks up
 * records by a string id.
 */
namespace Privenex.Persistence.Connection
{
    public interface IDataAccess
    {
        void setTransaction(IDaoTransaction trans);

        void create(string id, string title, string directorId);

        void update(string id, string title);

        void delete(string id);

        void selectById(string id);

    }
}
