/*
 * Groups a dispatch header (CaratulaRET) with its items, and defines ItemRET, which holds one
 * item's declared data entirely as strings. Amounts, quantities, countries, the taxable date and
 * the tariff position are not parsed here, so any numeric or date conversion belongs to the code
 * that reads these objects.
 */
using System;
using System.Collections.Generic;
using Privenex.Despachos.Modelo.RET;

namespace Privenex.Despachos.Modelo.RET
{
    public class DespachoRET
    {

        public CaratulaRET Caratula { get; set; }

        /// <summary>
        /// Items is not initialised and stays null until something assigns it, so check it before
        /// iterating.
        /// </summary>
        public List<ItemRET> Items { get; set; }

    }


    /// <summary>
    /// Every field is a string, so values like PrecioUnitario or PesoNetoKgr keep whatever text and
    /// decimal separator the source used.
    /// </summary>
    public class ItemRET
    {

        public String PagoRegalias{ get; set; }

        public String CalidadDistintaStandar { get; set; }

        public String InsumosImportadosConsumo { get; set; }

        public String InsumosImportadosTemporarios{ get; set; }

        public String CoeficienteDerechoInc { get; set; }

        public String PrecioUnitario { get; set; }

        public String BaseImponibleDol { get; set; }

        public String BaseImponibleDiv { get; set; }

        public String AjusteIncluir { get; set; }

        public String AjusteDeducir { get; set; }

        public String MontoFlete { get; set; }

        public String MontoSeguro { get; set; }

        public String MontoFobDol { get; set; }

        public String MontoFobDiv { get; set; }

        public String ValorDerechoEspecifico { get; set; }

        public String CantidadEstadistica { get; set; }

        public String UnidadEstadistica { get; set; }

        public String CantidadDeclarada { get; set; }

        public String UnidadDeclarada { get; set; }

        public String PaisProcedencia { get; set; }

        public String PaisOrigen { get; set; }

        public String PesoNetoKgr { get; set; }

        public String EstadoMercaderia { get; set; }

        public String ExistenciaSubItem { get; set; }

        public String FechaImponible { get; set; }
        public String PosicionArancelaria { get; set; }
        public String TipoItem { get; set; }
        public String NroItem { get; set; }
        /// <summary>
        /// Subitems, Ventajas and InformacionComplementaria are single strings, not lists of
        /// SubItemRET or VentajaRET.
        /// </summary>
        public String Subitems { get; set; }

        public String Ventajas { get; set; }
        public String InformacionComplementaria { get; set; }
    }
}
