/*
 * Holds an organization position. The attributes mark ID as a hidden identifier and Nombre as a
 * listed, name-identifying column titled "Cargo". The constructor creates an empty Organizacion,
 * so it is not null on a new instance.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesCargoOrganizacion
    {
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Cargo", NombreIdentificador = true)]
        public string Nombre { get; set; }

        public string CUITOrganizacion { get; set; }

        public UtilidadesOrganizacion Organizacion { get; set; }

        public UtilidadesCargoOrganizacion()
        {
            Organizacion = new UtilidadesOrganizacion();
        }
    }
}
