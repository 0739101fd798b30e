/*
 * Options for the user's organizations select; each instance builds its ID at construction from a
 * fixed prefix plus the result of UsuarioUtils.GenerarGUID, and callers may overwrite it.
 */
using GarneRen.General;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialMisOrganizaciones
    {
        public string ID { get; set; }
        public bool Multiple { get; set; }
        public string Width { get; set; }
        public string Mensaje { get; set; }

        public ParametrosVistaParcialMisOrganizaciones()
        {
            ID = "selectMisOrganizaciones" + UsuarioUtils.GenerarGUID();
            Mensaje = "Seleccione Organizaciones";
        }
    }
}
