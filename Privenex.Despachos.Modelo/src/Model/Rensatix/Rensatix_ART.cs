namespace Privenex.Despachos.Modelo.Model.Rensatix
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Item (article) row of a Rensatix declaration. Fields marked XmlAttribute come from the file as text;
    /// ID, FechaTransferido, NombreArchivoJson and NroDespacho are set here.
    /// </summary>
    public class Rensatix_ART
    {
        public int ID { get; set; }
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string NARTEXT { get; set; }
        [XmlAttribute]
        public string IESPNCE { get; set; }
        [XmlAttribute]
        public string LISTA { get; set; }
        [XmlAttribute]
        public string CARTPAYORI { get; set; }
        [XmlAttribute]
        public string CARTPAYPRC { get; set; }
        [XmlAttribute]
        public string CARTUNTDCL { get; set; }
        [XmlAttribute]
        public string QARTUNTDCL { get; set; }
        [XmlAttribute]
        public string CARTUNTEST { get; set; }
        [XmlAttribute]
        public string QARTUNTEST { get; set; }
        [XmlAttribute]
        public string QARTKGRNET { get; set; }
        [XmlAttribute]
        public string MARTFOB { get; set; }
        [XmlAttribute]
        public string MARTFOBDOL { get; set; }
        [XmlAttribute]
        public string MARTFLE { get; set; }
        [XmlAttribute]
        public string MARTASS { get; set; }
        [XmlAttribute]
        public string MARTAJUINC { get; set; }
        [XmlAttribute]
        public string MARTAJUDED { get; set; }
        [XmlAttribute]
        public string CARTTYP { get; set; }
        [XmlAttribute]
        public string NARTPRDFIN { get; set; }
        [XmlAttribute]
        public string NARTAPU { get; set; }
        [XmlAttribute]
        public string IESPNALGAT { get; set; }
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string IDDTAPU { get; set; }
        [XmlAttribute]
        public string IARTESPAPU { get; set; }
        [XmlAttribute]
        public string CARTCRTTPF { get; set; }
        [XmlAttribute]
        public string LARTTXT { get; set; }
        [XmlAttribute]
        public string IDVD { get; set; }
        [XmlAttribute]
        public string ICPL { get; set; }
        [XmlAttribute]
        public string IBNF { get; set; }
        [XmlAttribute]
        public string ISRG { get; set; }
        [XmlAttribute]
        public string DARTIMPONI { get; set; }
        [XmlAttribute]
        public string CARTCIRVIS { get; set; }
        [XmlAttribute]
        public string CARTETA { get; set; }
        [XmlAttribute]
        public string CARTSTUDEV { get; set; }
        [XmlAttribute]
        public string CARTSBITEM { get; set; }
        [XmlAttribute]
        public string CARTUSO { get; set; }
        [XmlAttribute]
        public string CARTUNDE { get; set; }
        [XmlAttribute]
        public string QARTDE { get; set; }
        [XmlAttribute]
        public string MARTVALDE { get; set; }
        [XmlAttribute]
        public string QARTUNTAPU { get; set; }
        [XmlAttribute]
        public string QARTUNTDSP { get; set; }
        [XmlAttribute]
        public string MARTMONDSP { get; set; }
        [XmlAttribute]
        public string MARTCANDOL { get; set; }
        [XmlAttribute]
        public string MARTBASIMP { get; set; }
        [XmlAttribute]
        public string MARTBASDIV { get; set; }
        [XmlAttribute]
        public string MARTUNITAR { get; set; }
        [XmlAttribute]
        public string MARTPREOFI { get; set; }
        [XmlAttribute]
        public string CARTUNTOFI { get; set; }
        [XmlAttribute]
        public string MARTCOEFIC { get; set; }
        [XmlAttribute]
        public string CARTPRO { get; set; }
        [XmlAttribute]
        public string MARTINSTMP { get; set; }
        [XmlAttribute]
        public string MARTINSCON { get; set; }
        [XmlAttribute]
        public string IEXT { get; set; }
        [XmlAttribute]
        public string CARTLMAN { get; set; }
        [XmlAttribute]
        public string CARTNORMA { get; set; }
        [XmlAttribute]
        public string CARTVERIF { get; set; }
        [XmlAttribute]
        public string CARTREGLA { get; set; }
        [XmlAttribute]
        public string CARTPAGREG { get; set; }
        [XmlAttribute]
        public string CARTCALDST { get; set; }
        [XmlAttribute]
        public string QARTVALST { get; set; }
        [XmlAttribute]
        public string CARTCODEAN { get; set; }
        [XmlAttribute]
        public string NARTCUPO { get; set; }
        [XmlAttribute]
        public string CARTCUPO { get; set; }
        [XmlAttribute]
        public string CARTOCUPO { get; set; }
        [XmlAttribute]
        public string NARTOCUPO { get; set; }
        [XmlAttribute]
        public string CARTCATAL { get; set; }
        [XmlAttribute]
        public string CARTCRC { get; set; }
        public DateTime? FechaTransferido { get; set; }
        public string NombreArchivoJson { get; set; }
        public string NroDespacho { get; set; }
    }
}
