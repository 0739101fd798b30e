/*
 * Record for an electronic certificate: serial number, issue and validity dates, and raw content
 * bytes. It also has an optional state and nullable revocation fields, plus an identification
 * code, a request string and the company CUIT.
 */
using System;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesCertificadoElectronico
    {
        public int ID { get; set; }
        public string NroSerie { get; set; }
        public DateTime FechaEmision { get; set; }
        public DateTime FechaValidez { get; set; }
        public byte[] Contenido { get; set; }
        public int? EstadoID { get; set; }
        public string MotivoRevocacion { get; set; }
        public DateTime? FechaRevocacion { get; set; }
        public string CodigoUnicoIdentificacion { get; set; }
        public string Request { get; set; }
        public string CUITEmpresa { get; set; }
    }
}
