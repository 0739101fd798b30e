using GarneRen.General.Entidades.Atributos.WebUtils;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Sub-organización (sucursal, división) dentro de una organización.
    /// </summary>
    public class UtilidadesSubOrganizacion
    {
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Sub Organización", NombreIdentificador = true)]
        public string Nombre { get; set; }

        public string CUITOrganizacion { get; set; }
        public UtilidadesOrganizacion Organizacion { get; set; }
    }
}
