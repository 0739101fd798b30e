/*
 * Aggregate view of one dispatch. It holds one list per LanviTix_* record kind, plus single DDT
 * and IEXTS records, progress counters, an optional window, history, validation flags, timing and
 * coordinator fields, and three derived item tables. The constructor sets most collections to
 * empty lists and the four validity flags to true, so a fresh view reads as empty and valid.
 * Facturas, VentanaRensatix, HistorialAcciones, DespachoOficializado, DescripcionProgreso,
 * Coordinador_URL and both Nombre fields stay null until assigned.
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.Ventanas;
using GarneRen.General.Entidades.Despacho;
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.View
{
    public  class DespachoRensatixView
    {
        public List<LanviTix_ART> ART { get; set; }
        public List<LanviTix_BUL> BUL { get; set; }
        public List<LanviTix_CCM> CCM { get; set; }
        public List<LanviTix_CIB> CIB { get; set; }
        public List<LanviTix_CPL> CPL { get; set; }
        public List<LanviTix_DCN> DCN { get; set; }
        public LanviTix_DDT DDT { get; set; }
        public List<LanviTix_DHA> DHA { get; set; }
        public List<LanviTix_DIB> DIB { get; set; }
        public List<LanviTix_DVD> DVD { get; set; }
        /// <summary>
        /// Facturas holds the same LanviTix_DVD type as DVD but is a separate list, and the
        /// constructor does not create it.
        /// </summary>
        public List<LanviTix_DVD> Facturas { get; set; }
        public LanviTix_IEXTS IEXTS { get; set; }
        public List<LanviTix_IMP> IMP { get; set; }
        public List<LanviTix_LIT> LIT { get; set; }
        public List<LanviTix_LPP> LPP { get; set; }
        public List<LanviTix_LQA> LQA { get; set; }
        public List<LanviTix_SBT> SBT { get; set; }
        public List<LanviTix_SRG> SRG { get; set; }
        public List<LanviTix_TRC> TRC { get; set; }
        /// <summary>
        /// ItemActual is nullable, so there may be no current item. CantidadItems and
        /// PorcentajeProgreso default to zero, and nothing here derives the percentage from the
        /// counts.
        /// </summary>
        public int? ItemActual { get; set; }
        public int CantidadItems { get; set; }
        public int PorcentajeProgreso { get; set; }
        public string DescripcionProgreso { get; set; }
        public VentanaRensatixEvents VentanaRensatix { get; set; }
        public HistorialAcciones HistorialAcciones { get; set; }
        public string NombreEstado { get; set; }
        public bool Seleccionado { get; set; }
        /// <summary>
        /// FechaVencimiento may be null. MinutosRestantes and SegundosRestantes are separate
        /// integers and are not computed from it in this class.
        /// </summary>
        public DateTime? FechaVencimiento { get; set; }
        public int MinutosRestantes { get; set; }
        public int SegundosRestantes { get; set; }
        public UtilidadesDespacho DespachoOficializado { get; set; }
        /// <summary>
        /// These four flags start true in the constructor, so they only read false after a caller
        /// sets them.
        /// </summary>
        public bool CaratulaValida { get; set; }
        public bool ItemsValidos { get; set; }
        public bool CPLValidos { get; set; }
        public bool MontosValidos { get; set; }
        public string IdInformacion { get; set; }
        public string NombreDespachante { get; set; }
        public string NombreImpoExpo { get; set; }

        public List<NotificacionRensatixView> UltimasNotificaciones { get; set; }
        public List<Items_SubitemsView> ItemsSubitems { get; set; }
        public List<Items_DatosAsociadosView> ItemsDatosAsociados { get; set; }
        public string Coordinador_URL { get; set; }
        /// <summary>
        /// Coordinador_SegundosRestantes defaults to zero and is independent of SegundosRestantes.
        /// </summary>
        public int Coordinador_SegundosRestantes { get; set; }

        public DespachoRensatixView()
        {
            ART = new List<LanviTix_ART>();
            BUL = new List<LanviTix_BUL>();
            CCM = new List<LanviTix_CCM>();
            CIB = new List<LanviTix_CIB>();
            CPL = new List<LanviTix_CPL>();
            DCN = new List<LanviTix_DCN>();
            // DDT and IEXTS are single records, so each gets a fresh empty instance rather than a
            // list.
            DDT = new LanviTix_DDT();
            DHA = new List<LanviTix_DHA>();
            DIB = new List<LanviTix_DIB>();
            DVD = new List<LanviTix_DVD>();
            IEXTS = new LanviTix_IEXTS();
            IMP = new List<LanviTix_IMP>();
            LIT = new List<LanviTix_LIT>();
            LPP = new List<LanviTix_LPP>();
            LQA = new List<LanviTix_LQA>();
            SBT = new List<LanviTix_SBT>();
            SRG = new List<LanviTix_SRG>();
            TRC = new List<LanviTix_TRC>();
            // NombreEstado and IdInformacion start as empty strings rather than null.
            NombreEstado = "";
            CaratulaValida = true;
            ItemsValidos = true;
            CPLValidos = true;
            MontosValidos = true;
            IdInformacion = "";
            UltimasNotificaciones = new List<NotificacionRensatixView>();
            ItemsSubitems = new List<Items_SubitemsView>();
            ItemsDatosAsociados = new List<Items_DatosAsociadosView>();
        }
    }
}
