/*
 * Bundles the inputs of a contact search: a user id, free text, CUIT and sub-organization filters,
 * paging, an optional Condicion and whether to bring images.
 */
using GarneRen.General.Entidades.Grilla;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class ParametrosBusquedaContactos
    {
        //---
        public int UserId { get; set; }
        public string General { get; set; }
        public List<string> CUITOrganizaciones { get; set; }
        public List<int> SubOrganizacionesID { get; set; }
        public Paginador Paginador { get; set; }
        public int? Condicion { get; set; }
        public bool TraerImagenes { get; set; }
    }
}
