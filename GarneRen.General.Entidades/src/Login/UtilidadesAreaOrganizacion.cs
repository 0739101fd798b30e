/*
 * Holds an organization area. The attributes mark ID as a hidden identifier and Nombre as a
 * listed, name-identifying column titled "Area". The constructor creates an empty Organizacion, so
 * it is not null on a new instance.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesAreaOrganizacion
    {
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Area", NombreIdentificador = true)]
        public string Nombre { get; set; }

        public string CUITOrganizacion { get; set; }
        public UtilidadesOrganizacion Organizacion { get; set; }

        public UtilidadesAreaOrganizacion()
        {
            Organizacion = new UtilidadesOrganizacion();
        }
    }
}
