/*
 * Data for one grid cell: its ID, shown value, source property name, optional column type and a
 * window flag.
 */
namespace GarneRen.General.Entidades.Grilla
{
    public class CeldaView
    {
        public string ID { get; set; }
        public string Valor { get; set; }
        public bool MostrarVentana { get; set; }
        public string NombrePropiedad { get; set; }
        public int? TipoColumnaID { get; set; } // El tipo de la propiedad
    }
}
