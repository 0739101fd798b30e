/*
 * SQL column types numbered 1 to 7; the second group are alias names that reuse the same values,
 * so Entero and SQLInt compare equal.
 */
namespace GarneRen.General.Entidades.Atributos.SQL
{
    public enum TipoSQLEnum
    {
        Entero     = 1,
        Nvarchar   = 2,
        DateTime   = 3,
        Bit        = 4,
        nchar      = 5,
        varchar    = 6,
        Float      = 7,
        // Nombres que usa SqlUtils (BaseDatos) para los mismos tipos
        SQLInt       = Entero,
        SQLStringMax = Nvarchar,
        SQLDateTime  = DateTime,
        SQLBit       = Bit,
        SQLChar      = nchar,
        SQLVarchar   = varchar,
        SQLFloat     = Float,
    }
}
