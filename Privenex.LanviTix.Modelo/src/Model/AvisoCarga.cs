using Privenex.LanviTix.Modelo.Listas;
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;
using System;

namespace Privenex.LanviTix.Modelo.Model
{
    public class AvisoCarga
    {
        /// <summary>
        /// The Sql attribute uses ID to locate rows on update and delete, and leaves it out of
        /// inserts and updates.
        /// </summary>
        [Sql(WhereUpdate = true, WhereDelete = true, Insert = false, Actualizable = false)]
        public int ID { get; set; }

        public DateTime FechaCreacion { get; set; }

        public string CuitDespachante { get; set; }

        public string NroDespacho { get; set; }

        public DateTime? FechaOficializacion { get; set; }

        public string CuitImpoExpo { get; set; }

        public string NombreImpoExpo { get; set; }

        public string CodigoDeposito { get; set; }

        public string NombreDeposito { get; set; }

        public string Calle { get; set; }

        public string NroPta { get; set; }

        public string Localidad { get; set; }

        public string Telefono { get; set; }

        public DateTime? Fecha { get; set; }

        public string Hora { get; set; }

        public string Observaciones { get; set; }

        public string Resultado { get; set; }

        public int UserId { get; set; }

        public DateTime? FechaProgramada { get; set; }

        public DateTime? FechaResultado { get; set; }

        public string Error { get; set; }

        public float Progreso { get; set; }

        public string DescripcionProgreso { get; set; }

        /// <summary>
        /// Returns a new AvisoCargaLista on each call. Nothing of this instance is changed. UserId
        /// is not among the copied fields.
        /// </summary>
        public AvisoCargaLista ToLista()
        {
            var avisoCargaLista = new AvisoCargaLista();
            avisoCargaLista.ID = this.ID;
            avisoCargaLista.FechaCreacion = this.FechaCreacion;
            avisoCargaLista.CuitDespachante = this.CuitDespachante;
            avisoCargaLista.NroDespacho = this.NroDespacho;
            avisoCargaLista.FechaOficializacion = this.FechaOficializacion;
            avisoCargaLista.CuitImpoExpo = this.CuitImpoExpo;
            avisoCargaLista.NombreImpoExpo = this.NombreImpoExpo;
            avisoCargaLista.CodigoDeposito = this.CodigoDeposito;
            avisoCargaLista.NombreDeposito = this.NombreDeposito;
            avisoCargaLista.Calle = this.Calle;
            avisoCargaLista.NroPta = this.NroPta;
            avisoCargaLista.Localidad = this.Localidad;
            avisoCargaLista.Telefono = this.Telefono;
            avisoCargaLista.Fecha = this.Fecha;
            avisoCargaLista.Hora = this.Hora;
            avisoCargaLista.Observaciones = this.Observaciones;
            avisoCargaLista.Resultado = this.Resultado;
            avisoCargaLista.FechaProgramada = this.FechaProgramada;
            avisoCargaLista.FechaResultado = this.FechaResultado;
            avisoCargaLista.Error = this.Error;
            avisoCargaLista.Progreso = this.Progreso;
            avisoCargaLista.DescripcionProgreso = this.DescripcionProgreso;

            // The state cases are checked in order. With no Resultado, no Error and no
            // FechaProgramada the row is pending (ID 1). A spinning icon is shown, with the
            // progress text and percentage on the bar, for example "Enviando" at 40.
            if (this.Resultado == null && this.Error == null && !this.FechaProgramada.HasValue)
            {
                avisoCargaLista.Estado = new WebUtilsListaCampoEstado();
                avisoCargaLista.Estado.ID = 1;
                avisoCargaLista.Estado.IconoFontAwesome = "fas fa-spinner fa-spin";
                avisoCargaLista.Estado.ColorHexadecimalIcono = "#0c904c";
                avisoCargaLista.Estado.ColorHexadecimalTexto = "#0c904c";
                avisoCargaLista.Estado.BarraProgreso_Texto = this.DescripcionProgreso;
                avisoCargaLista.Estado.BarraProgreso_Porcentaje = this.Progreso;
            }
            else if (this.Resultado == null && this.Error != null)
            {
                // Error with no Resultado gives state 2, showing the error text in red. This holds
                // whether or not FechaProgramada is set.
                avisoCargaLista.Estado = new WebUtilsListaCampoEstado();
                avisoCargaLista.Estado.ID = 2;
                avisoCargaLista.Estado.IconoFontAwesome = "fas fa-exclamation";
                avisoCargaLista.Estado.ColorHexadecimalIcono = "#be0000";
                avisoCargaLista.Estado.ColorHexadecimalTexto = "#be0000";
                avisoCargaLista.Estado.Texto = this.Error;
            }
            else if (this.Resultado != null)
            {
                // Any non-null Resultado gives state 3, "Procesado", even when Error is also set,
                // since the earlier cases require Resultado to be null.
                avisoCargaLista.Estado = new WebUtilsListaCampoEstado();
                avisoCargaLista.Estado.ID = 3;
                avisoCargaLista.Estado.IconoFontAwesome = "fas fa-check";
                avisoCargaLista.Estado.ColorHexadecimalIcono = "#298b00";
                avisoCargaLista.Estado.ColorHexadecimalTexto = "#298b00";
                avisoCargaLista.Estado.Texto = "Procesado";
            }

            // Resultado null, Error null and FechaProgramada set matches no case, so Estado is
            // returned as null.
            return avisoCargaLista;
        }
    }
}
