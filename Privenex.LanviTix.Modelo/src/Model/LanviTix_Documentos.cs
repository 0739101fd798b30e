/*
 * Defines a flat document row keyed by a declaration ID, with NART as a nullable int beside a
 * separate NARTTEXT string. It has no attributes, no navigation property and no conversion method.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using System.ComponentModel.DataAnnotations.Schema;
using GarneRen.General.Entidades.Atributos.SQL;
using Privenex.LanviTix.Modelo.WebApi;

namespace Privenex.LanviTix.Modelo.Model
{
    public class LanviTix_Documentos
    {
        public int ID { get; set; }
        public int LanviTix_DDTID { get; set; }
        /// <summary>
        /// Null when no NART value is set; NARTTEXT is a separate string field and is not derived
        /// from it here.
        /// </summary>
        public int? NART { get; set; }
        public string NARTTEXT { get; set; }
        public string DOCUMENTO { get; set; }
        public string DESCRIPT { get; set; }
        public string TAG { get; set; }
        public string PRESCENCIA { get; set; }
        public string REFERENCIA { get; set; }
        public string RTAARA { get; set; }
    }
}
