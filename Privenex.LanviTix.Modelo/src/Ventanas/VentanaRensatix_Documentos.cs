/*
 * Defines two window payloads with the same shape, a plain one and an _Error one, each carrying
 * DocumentoPresentar entries and already loaded LanviTix_DVD documents.
 */
using System.Collections.Generic;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_Documentos_Error : VentanaRensatixEvents
    {
        public List<DocumentoPresentar> DocumentosPresentar { get; set; }
        public List<LanviTix_DVD> DocumentosCargados { get; set; }

        /// <summary>
        /// Both constructors start the lists empty, so either payload can be filled or read without
        /// null checks.
        /// </summary>
        public VentanaRensatix_Documentos_Error()
        {
            DocumentosPresentar = new List<DocumentoPresentar>();
            DocumentosCargados = new List<LanviTix_DVD>();
        }
    }

    public class VentanaRensatix_Documentos : VentanaRensatixEvents
    {
        public List<DocumentoPresentar> DocumentosPresentar { get; set; }
        public List<LanviTix_DVD> DocumentosCargados { get; set; }

        public VentanaRensatix_Documentos()
        {
            DocumentosPresentar = new List<DocumentoPresentar>();
            DocumentosCargados = new List<LanviTix_DVD>();
        }
    }
}
