/*
 * Maps an INGRESOS_BRUTOS_GENERAL XML element to a Despacho_IngresosBrutos header, and its nested
 * lines to Despacho_IngresosBrutosItem rows, each stamped with the caller's dispatch number. The
 * header's three attributes are copied as strings, and on each line only PORC_DISTRIBUCION is
 * parsed. ToIngresosBrutos and ToIngresosBrutosItem work independently, so a caller that wants
 * both header and lines calls both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    /// <summary>
    /// One line of the INGRESOS_BRUTOS list. Its properties have no XmlAttribute, so XmlSerializer
    /// binds them as child elements, not attributes.
    /// </summary>
    public class IngresosBrutosItemRET
    {

        public String NRO_LINEA { get; set; }

        public String PORC_DISTRIBUCION { get; set; }
        public String JURISDICCION { get; set; }


        public Model.Despacho.Despacho_IngresosBrutosItem ToDespachoIngresosBrutos(String NroDespacho)
        {
            Model.Despacho.Despacho_IngresosBrutosItem Model = new Model.Despacho.Despacho_IngresosBrutosItem();


            Model.NroLinea = NRO_LINEA;
            // float.Parse uses the invariant culture, matching the point decimals of the export. A value
            // that does not parse throws. The empty catch then leaves PorcDistribucion at its default.
            try
            {
                Model.PorcDistribucion = float.Parse(PORC_DISTRIBUCION, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
            }
            Model.Jurisdiccion = JURISDICCION;
            Model.NroDespacho = NroDespacho;

            return Model;
        }
    }

    [XmlType(TypeName = "INGRESOS_BRUTOS_GENERAL")]
    public class _IngresosBrutosRET
    {
        [XmlAttribute]
        public String NUMERO_INSCRIP { get; set; }
        [XmlAttribute]
        public String INSCRIP_CONVENIO { get; set; }
        [XmlAttribute]
        public String EXENTO { get; set; }

        public List<IngresosBrutosItemRET> INGRESOS_BRUTOS { get; set; }

        /// <summary>
        /// Copies only the header fields and leaves the INGRESOS_BRUTOS lines to
        /// ToIngresosBrutosItem.
        /// </summary>
        public Model.Despacho.Despacho_IngresosBrutos ToIngresosBrutos(String NroDespacho)
        {
            return new Model.Despacho.Despacho_IngresosBrutos()
            {
                NumeroInscrip = NUMERO_INSCRIP,
                InscripConvenio = INSCRIP_CONVENIO,
                Exento = EXENTO,
                NroDespacho = NroDespacho
            };
        }

        public List<Model.Despacho.Despacho_IngresosBrutosItem> ToIngresosBrutosItem(String NroDespacho)
        {
            List<Model.Despacho.Despacho_IngresosBrutosItem> Items = new List<Model.Despacho.Despacho_IngresosBrutosItem>();
            // A null list gives an empty result, never null. Otherwise the lines come out in
            // source order, so two lines give two items.
            if (INGRESOS_BRUTOS != null)
            {
                foreach (IngresosBrutosItemRET ItemRET in INGRESOS_BRUTOS)
                {
                    Model.Despacho.Despacho_IngresosBrutosItem Item = ItemRET.ToDespachoIngresosBrutos(NroDespacho);
                    Items.Add(Item);
                }
            }
            return Items;
        }
    }
}
