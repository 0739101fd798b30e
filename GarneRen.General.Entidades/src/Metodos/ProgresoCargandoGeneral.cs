/*
 * Callback reporting loading progress as a percentage plus a text.
 */
namespace GarneRen.General.Entidades.Metodos
{
    public delegate void ProgresoCargandoGeneral(double Porcentaje, string Texto);
}
