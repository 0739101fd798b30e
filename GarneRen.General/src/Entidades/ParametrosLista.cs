/*
 * Settings for showing a list: the item objects, a paginator, a load callback, icon mappings,
 * extra per-row buttons, and show flags with click handlers for the modify, delete and download
 * buttons.
 */
using System;
using System.Collections.Generic;
using GarneRen.General.Controles;
using GarneRen.General.Entidades.Grilla;
using GarneRen.General.Entidades.Listas;

namespace GarneRen.General.Entidades
{
    public class ParametrosLista
    {
        public delegate void CargarLista(ParametrosLista ParametrosLista);

        /// <summary>
        /// The constructor gives all three lists empty instances and sets default singular and
        /// plural names, so callers can add to them without null checks; Paginador, FuncionCargar
        /// and the three click handlers stay null until they are set.
        /// </summary>
        public ParametrosLista()
        {
            this.Objetos = new List<object>();
            this.MapeosIconoID = new List<MapeoListaIconoID>();
            this.BotonesFila = new List<ParametrosBoton>();
            this.NombreIdentificador = "Elemento";
            this.NombreIdentificadorPlural = "Elementos";
        }

        public String NombreIdentificador { get; set; }

        public String NombreIdentificadorPlural { get; set; }

        public List<Object> Objetos { get; set; }

        public Paginador Paginador { get; set; }

        public CargarLista FuncionCargar { get; set; }

        public List<MapeoListaIconoID> MapeosIconoID { get; set; }

        public List<ParametrosBoton> BotonesFila { get; set; }
        /// <summary>
        /// These flags are separate from the handlers below, so a button can be shown with no
        /// handler assigned.
        /// </summary>
        public bool MostrarBotonModificar { get; set; }
        public bool MostrarBotonEliminar { get; set; }
        public bool MostrarBotonDescargar { get; set; }

        public ctrlBotonCirculo.FuncionClickBoton FuncionClickBotonModificar { get; set; }
        public ctrlBotonCirculo.FuncionClickBoton FuncionClickBotonDescargar { get; set; }
        public ctrlBotonCirculo.FuncionClickBoton FuncionClickBotonEliminar { get; set; }
    }
}
