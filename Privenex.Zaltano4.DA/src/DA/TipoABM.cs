/*
 * Names the kind of change made to a record: add, delete or modify.
 */
namespace Privenex.Zaltano4.DA
{
    public enum TipoABM
    {
        Alta,
        Baja,
        Modificacion
    }
}
