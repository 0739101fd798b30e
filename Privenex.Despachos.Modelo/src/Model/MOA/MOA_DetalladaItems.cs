/*
 * Holds one declaration item, tied to its declaration only by the Declaracion string and
 * IdentificadorItem, with tariff position, origin and procedencia codes, declared and statistical
 * quantities, and amounts as float?.
 */
namespace Privenex.Despachos.Modelo.Model.MOA
{
    using System;
    using Privenex.Despachos.Modelo.Enums;

    public class MOA_DetalladaItems
    {
        public int Id { get; set; }
        public string Declaracion { get; set; }
        public int? IdentificadorItem { get; set; }
        public string PosicionArancelariaSIM { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string EstadoUsoMercaderia { get; set; }
        public string CodigoAcuerdo { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public float? CantidadUnidadDeclarada { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public float? CantidadEstadistica { get; set; }
        public float? MontoUnitario { get; set; }
        public float? MontoFobDivisa { get; set; }
        public float? MontoAjusteIncluirDolar { get; set; }
        public float? MontoAjusteDeducirDolar { get; set; }
        public float? MontoInsumosImportacionTemporal { get; set; }
        public float? MontoInsumosImportacionAConsumo { get; set; }
        public DateTime? FechaConsulta { get; set; }
        public DateTime? FechaModificacion { get; set; }
        /// <summary>
        /// IdUsuario is a string here, while MOA_Declaracion and MOA_DetalladaSubItems store it as
        /// an int, so values copied between them need converting.
        /// </summary>
        public string IdUsuario { get; set; }
    }
}
