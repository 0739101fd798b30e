/*
 * A plain Nombre and Valor string pair, both null until set.
 */
namespace GarneRen.General.Entidades.Equipo
{
    public class DatoEquipoObjetoPropiedad
    {
        public string Nombre { get; set; }
        public string Valor { get; set; }
    }
}
