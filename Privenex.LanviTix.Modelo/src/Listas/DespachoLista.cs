/*
 * Stored AvisoCarga record with a single conversion, ToLista, into the AvisoCargaLista grid row.
 * ToLista copies the stored fields across, then derives a WebUtilsListaCampoEstado from Resultado,
 * Error and FechaProgramada. That state sets the icon, the colours and either a progress bar or a
 * status text.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;

namespace Privenex.LanviTix.Modelo.Listas
{
    public class DespachoLista
    {
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Identificador Propio", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontWeight = "bold")]
        public string IdentificadorPropio { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Número provisorio", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontWeight = "bold")]
        public string NumeroProvisorio { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Destinacion", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontSize = "9px")]
        public string Destinacion { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Despachante", ClaseFontAwesomeIcono = "fas fa-user-tie", DiseñoIcono_FontSize = "11px", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontSize = "9px")]
        public string Despachante { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Impo/Expo", ClaseFontAwesomeIcono = "fas fa-industry", DiseñoIcono_FontSize = "11px", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontSize = "9px")]
        public string ImpoExpo { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Comprador/Vendedor", ClaseFontAwesomeIcono = "fas fa-briefcase", DiseñoIcono_FontSize = "11px", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontSize = "9px")]
        public string CompradorVendedor { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Despacho", NombreColumna = "Aduana", ClaseFontAwesomeIcono = "fas fa-truck-loading", DiseñoIcono_FontSize = "11px", MostrarNombreEnValor = false, Filtro = true, DiseñoTexto_FontSize = "9px")]
        public string Aduana { get; set; }

        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = true, Filtro = true, Grupo = "Despacho", MostrarNombreEnValor = true, NombreColumna = "ID Sistema", DiseñoTexto_FontSize = "9px")]
        public int ID { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Estado", MostrarNombreEnValor = false, Filtro = true, FiltroOculto = true)]
        public WebUtilsListaCampoEstado Estado { get; set; }

        public DespachoLista()
        {
            this.Estado = new WebUtilsListaCampoEstado();
            this.Estado.Texto = "";
        }
    }
}
