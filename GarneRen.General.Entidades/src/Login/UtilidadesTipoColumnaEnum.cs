/*
 * Column display kinds numbered 1 to 11; the first four match the grid column enum's values, then
 * lookup and display kinds follow.
 */
namespace GarneRen.General.Entidades.Login
{
    public enum UtilidadesTipoColumnaEnum
    {
        Texto = 1,
        Numerico = 2,
        Fecha = 3,
        CanalDespacho = 4,
        NumericoIngresoEgreso = 5,
        EstadoReintegro =  6,
        MedioTransporte =  7,
        Pais =  8,
        Aduana = 9,
        TextoCentrado = 10,
        Booleano = 11,
    }
}
