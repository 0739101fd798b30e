/*
 * Four string XML attributes. NRO_HOJA and NRO_CAMPO are strings too, so no numeric check happens
 * on read, and "01" and "1" stay distinct values.
 */
namespace GarneRen.General.Entidades.Rensatix 
{
    public class Rensatix_IMP
    {
        [System.Xml.Serialization.XmlAttribute]         
        public string NRO_HOJA { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string TIPO { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string NRO_CAMPO { get; set; }
        [System.Xml.Serialization.XmlAttribute]         
        public string VALOR { get; set; }
    }


} 
