/*
 * Grid column header, its source property name, and a flag for calculated columns.
 */
namespace GarneRen.General.Entidades.Grilla
{
    public class ColumnaView
    {
        public string Nombre { get; set; }
        public string NombrePropiedad { get; set; }
        public bool ColumnaCalculada { get; set; }
    }
}
