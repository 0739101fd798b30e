/*
 * Mutable record of one despacho: despachante and impo-expo party, state, page count, file size
 * and dates. Every property reads or writes its own private field with no logic. The int and
 * decimal members default to 0 and the nullable dates to null. A new instance therefore reports
 * zero pages and zero size until they are set.
 */
using System;

namespace Privenex.Despachos.Modelo.Views
{
    public class WebDespacho
    {
        private int _GeneradorId;
        /// <summary>
        /// Set from the local clock by DateTime.Now when the object is built, so each instance
        /// carries its creation moment. Assigning CreadoEl, including by a deserializer, replaces
        /// that value.
        /// </summary>
        private DateTime _CreadoEl = DateTime.Now;
        private string _NumeroDespacho;
        /// <summary>
        /// Plain int ids default to 0, so an unassigned id cannot be told apart from an id of 0.
        /// </summary>
        private int _IdDespachante;
        private string _Despachante;
        private int _IdImpoExpo;
        private string _ImpoExpo;
        private string _NombreDespachante;
        private string _CuitDespachante;
        private string _CuitImportadorExportador;
        private string _NombreImportadoresExportadores;
        private string _Estado;
        private int _CantidadPaginas;
        /// <summary>
        /// decimal keeps the size exact in base ten, unlike binary floating point.
        /// </summary>
        private decimal _TamanoArchivo;
        /// <summary>
        /// Nullable, so null means the date was not recorded. CreadoEl, by contrast, always has a
        /// value.
        /// </summary>
        private DateTime? _FechaDigitalizacion;
        private DateTime? _FechaRecepcion;
        private DateTime? _FechaWsDok;

        public string Despachante
        {
            get { return _Despachante; }
            set { _Despachante = value; }
        }
        public string ImpoExpo
        {
            get { return _ImpoExpo; }
            set { _ImpoExpo = value; }
        }
        public string NombreDespachante
        {
            get { return _NombreDespachante; }
            set { _NombreDespachante = value; }
        }
        public string CuitDespachante
        {
            get { return _CuitDespachante; }
            set { _CuitDespachante = value; }
        }
        public string CuitImportadorExportador
        {
            get { return _CuitImportadorExportador; }
            set { _CuitImportadorExportador = value; }
        }
        public string NombreImportadoresExportadores
        {
            get { return _NombreImportadoresExportadores; }
            set { _NombreImportadoresExportadores = value; }
        }

        /// <summary>
        /// The only auto-property here; none of the private fields above backs it.
        /// </summary>
        public string Referencia { get; set; }

        public int GeneradorId
        {
            get { return _GeneradorId; }
            set { _GeneradorId = value; }
        }
        public DateTime CreadoEl
        {
            get { return _CreadoEl; }
            set { _CreadoEl = value; }
        }
        public string NumeroDespacho
        {
            get { return _NumeroDespacho; }
            set { _NumeroDespacho = value; }
        }
        public int IdDespachante
        {
            get { return _IdDespachante; }
            set { _IdDespachante = value; }
        }
        public int IdImpoExpo
        {
            get { return _IdImpoExpo; }
            set { _IdImpoExpo = value; }
        }
        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }
        public int CantidadPaginas
        {
            get { return _CantidadPaginas; }
            set { _CantidadPaginas = value; }
        }
        public decimal TamanoArchivo
        {
            get { return _TamanoArchivo; }
            set { _TamanoArchivo = value; }
        }
        public DateTime? FechaDigitalizacion
        {
            get { return _FechaDigitalizacion; }
            set { _FechaDigitalizacion = value; }
        }
        public DateTime? FechaRecepcion
        {
            get { return _FechaRecepcion; }
            set { _FechaRecepcion = value; }
        }
        public DateTime? FechaWsDok
        {
            get { return _FechaWsDok; }
            set { _FechaWsDok = value; }
        }
    }
}
