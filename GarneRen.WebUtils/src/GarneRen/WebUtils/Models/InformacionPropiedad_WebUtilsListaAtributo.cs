/*
 * Works out the header text a list or export column shows for one property, pairing the property's
 * metadata with its list attribute. Every method starts from the property name and replaces it
 * with the attribute's NombreColumna, or else the DisplayName, when that value is not blank.
 * ObtenerNombreColumna can also merge properties that share a group into one header, using a list
 * the caller carries from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Objeto;

namespace GarneRen.WebUtils.Models
{
    public class InformacionPropiedad_WebUtilsListaAtributo
    {
        public InformacionPropiedad InformacionPropiedad { get; set; }
        public WebUtilsListaAtributo ListaAtributo { get; set; }

        /// <summary>
        /// Pass the same GruposAgregados list for every property of one table. The first property
        /// of a group gets the group as its header and records the group in the list; later
        /// properties of that group get null. Example: two properties with Grupo "Importe" give
        /// "Importe" and then null. A null argument creates a fresh list, so grouping then only
        /// applies within that single call.
        /// </summary>
        public string ObtenerNombreColumna(List<string> GruposAgregados = null)
        {
            if (GruposAgregados == null)
            {
                GruposAgregados = new List<string>();
            }

            string NombreColumna = InformacionPropiedad.Nombre;

            // A non-blank group wins over both NombreColumna and DisplayName. A whitespace-only
            // group counts as no group.
            if (ListaAtributo.Grupo != null && ListaAtributo.Grupo.Trim() != "")
            {
                if (!GruposAgregados.Contains(ListaAtributo.Grupo))
                {
                    NombreColumna = ListaAtributo.Grupo;
                    GruposAgregados.Add(ListaAtributo.Grupo);
                }
                else
                {
                    NombreColumna = null;
                }
            }
            else
            {
                if (ListaAtributo.NombreColumna != null && ListaAtributo.NombreColumna.Trim() != "")
                {
                    NombreColumna = ListaAtributo.NombreColumna;
                }
                else if (InformacionPropiedad.DisplayName != null && InformacionPropiedad.DisplayName.Trim() != "")
                {
                    NombreColumna = InformacionPropiedad.DisplayName;
                }
            }

            return NombreColumna;
        }

        /// <summary>
        /// Uses the same fallback as the ungrouped path above but never groups, so each property
        /// gets its own header.
        /// </summary>
        public string ObtenerNombreColumnaExcel()
        {
            string NombreColumna = InformacionPropiedad.Nombre;

            if (ListaAtributo.NombreColumna != null && ListaAtributo.NombreColumna.Trim() != "")
            {
                NombreColumna = ListaAtributo.NombreColumna;
            }
            else if (InformacionPropiedad.DisplayName != null && InformacionPropiedad.DisplayName.Trim() != "")
            {
                NombreColumna = InformacionPropiedad.DisplayName;
            }

            return NombreColumna;
        }
        public string ObtenerNombreValor()
        {
            string NombreValor = InformacionPropiedad.Nombre;

            if (ListaAtributo.NombreColumna != null && ListaAtributo.NombreColumna.Trim() != "")
            {
                NombreValor = ListaAtributo.NombreColumna;
            }
            else if (InformacionPropiedad.DisplayName != null && InformacionPropiedad.DisplayName.Trim() != "")
            {
                NombreValor = InformacionPropiedad.DisplayName;
            }

            return NombreValor;
        }
    }
}
