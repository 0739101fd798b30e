/*
 * Holds one scale row for a service per CUIT, with a calculation base, an upper and lower range, a
 * percentage, optional minimum and maximum prices and a validity window from Fecha_Desde to
 * Fecha_Hasta. Display, DisplayFormat and Range attributes shape how each value is labelled, shown
 * and checked in forms; nothing here enforces that RangInferior stays below RangSuperior or that
 * Fecha_Desde comes before Fecha_Hasta.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.Model
{
    // AUTOGENERADO A PARTIR DE TABLA: HON_EscalaServicios
    public class HON_EscalaServicios
    {
        public int Generadorid { get; set; }
        /// <summary>
        /// The creator and modifier fields and their dates are all nullable, while Generadorid is a
        /// plain int that starts at 0 until set.
        /// </summary>
        public int? Creadopor { get; set; }
        public DateTime? Creadoel { get; set; }
        public int? Modificadopor { get; set; }
        public DateTime? Modificadoel { get; set; }
        [Display(Name = "Cuit Despachante")] 
        public string CuitDespachante { get; set; }
        public int? IdServicio { get; set; }
        [Display(Name = "Base de Cálculos")] 
        public int? IdBaseCalculo { get; set; }
        /// <summary>
        /// RangSuperior formats with {0:n2}, always two decimals, whereas the fields below use
        /// {0:N}, which takes the culture's default number of decimals; ApplyFormatInEditMode
        /// applies the same format in edit fields.
        /// </summary>
        [Display(Name = "Rango Superior U$S"),DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n2}")]
        public decimal RangSuperior { get; set; }
        [Display(Name = "Rango Inferior U$S")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N}")]
        public decimal RangInferior { get; set; }
        /// <summary>
        /// Range checks Porcentaje as a decimal between 0 and 100 inclusive, so 150 fails and 0 or
        /// 100 pass; in the message {0} becomes the name shown for the field, {1} is 0 and {2} is
        /// 100.
        /// </summary>
        [Range(typeof(decimal), "0", "100", ErrorMessage = "{0} Solo Ingresar Valores entre {1} y {2}")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N}")]
        public decimal Porcentaje { get; set; }
        /// <summary>
        /// PrecioMinimo and PrecioMaximo are nullable, so a row can leave either bound open, and
        /// only the minimum has a DisplayFormat.
        /// </summary>
        [Display(Name = "Precio Mínimo")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N}")]
        public decimal? PrecioMinimo { get; set; }
        public int IdModeloOperacion { get; set; }
        public string Observaciones { get; set; }
        [Display(Name = "Precio Máximo")]
        public decimal? PrecioMaximo { get; set; }
        /// <summary>
        /// Both validity dates are non-nullable, so an unset one holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        [Display(Name = "Vigencia Desde")] 
        public DateTime Fecha_Desde { get; set; }
        [Display(Name = "Vigencia Hasta")] 
        public DateTime Fecha_Hasta { get; set; }
        
        public string  Empresa { get; set; }

        [Display(Name = "Cuit Impor/Expo")]
        public string CuitImpoExpo { get; set; }
    }
}
