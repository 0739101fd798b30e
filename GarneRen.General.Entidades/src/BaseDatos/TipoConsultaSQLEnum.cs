/*
 * SQL statement kinds; Alter, value 1, is the only one defined.
 */
namespace GarneRen.General.Entidades.BaseDatos
{
    public enum TipoConsultaSQLEnum
    {
        Alter = 1,
    }
}
