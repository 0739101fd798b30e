/*
 * Row model for a progress-step list; its WebUtils attributes mark which properties identify,
 * display and filter each column. The constructor creates the icon and the answer list, so a new
 * row never starts with null in either.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.WebUtils;
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Listas
{
    public class PasoProgresoLista
    {
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public Int32 ID { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Width="50px", Filtro = false, NombreColumna="Estado")]
        public WebUtilsListaCampoIcono Icono { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Width="200px", NombreColumna="Paso")]
        public string Nombre { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true)]
        public List<WebUtilsListaCampoIcono> Respuestas { get; set; }

        public PasoProgresoLista()
        {
            Icono = new WebUtilsListaCampoIcono();
            // Callers can add answer icons straight away without creating the list first.
            Respuestas = new List<WebUtilsListaCampoIcono>();
        }
    }
}
