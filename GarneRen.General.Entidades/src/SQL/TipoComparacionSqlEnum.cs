/*
 * SQL comparison operators numbered 1 to 11; NotLike is an alias of NoContiene, both 11.
 */
namespace GarneRen.General.Entidades.SQL
{
    public enum TipoComparacionSqlEnum
    {
        Igual = 1,
        Distinto = 2,
        Mayor = 3,
        Menor = 4,
        EmpiezaCon = 5,
        TerminaCon = 6,
        Contiene = 7,
        Dentro = 8,
        EsNULL = 9,
        NoEsNULL = 10,
        NoContiene = 11,
        NotLike = NoContiene
}
    }
