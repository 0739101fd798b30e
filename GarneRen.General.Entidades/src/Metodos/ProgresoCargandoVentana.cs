/*
 * Same signature as the general progress callback, yet a distinct delegate type that does not
 * convert implicitly.
 */
namespace GarneRen.General.Entidades.Metodos
{
    public delegate void ProgresoCargandoVentana(double Porcentaje, string Texto);
}
