/*
 * Holds one sub-item, placed within a declaration by Declaracion, IdentificadorItem and
 * IdentificadorSubItem, with an int IdHistorialItems reference; quantities and prices are float?.
 */
namespace Privenex.Despachos.Modelo.Model.MOA
{
    using System;
    using Privenex.Despachos.Modelo.Enums;

    public class MOA_DetalladaSubItems
    {
        public int ID { get; set; }
        public int IdHistorialItems { get; set; }
        public string Declaracion { get; set; }
        /// <summary>
        /// Unlike MOA_DetalladaItems, IdentificadorItem here is non-nullable, so an unset value
        /// reads 0.
        /// </summary>
        public int IdentificadorItem { get; set; }
        public int IdentificadorSubItem { get; set; }
        public string SufijoValor { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public float? CantidadUnidadDeclarada { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public float? CantidadUnidadEstadistica { get; set; }
        public float? PrecioUnitario { get; set; }
        public float? MontoFobDolar { get; set; }
        public DateTime? FechaConsulta { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public int IdUsuario { get; set; }
    }
}
