/*
 * Stored row per received XML document: its number, kind, customs data, the path of the saved file
 * and the Selderix ids. RecibirXml creates it with Pendiente true, and MarcarInfoXmlProcesado sets
 * Pendiente false and records the user and machine.
 */
using System;

namespace Privenex.LibWebServiceSelderix
{
    public class InfoXML
    {
        public int Id { get; set; }
        public TipoXML TipoXML { get; set; }
        public String IdDocumento { get; set; }
        public String Destinacion { get; set; }
        public DateTime FechaAlta { get; set; }
        public decimal? FobTotal { get; set; }
        public String Via { get; set; }
        public String Aduana { get; set; }
        public String PuertoDestino { get; set; }
        public bool Pendiente { get; set; }
        public String PathXml { get; set; }
        public String Embarque { get; set; }
        public String DocIdSelderix { get; set; }
        public String DocTipoSelderix { get; set; }
        public String Usuario { get; set; }
        public String NombreMaquina { get; set; }
    }
}
