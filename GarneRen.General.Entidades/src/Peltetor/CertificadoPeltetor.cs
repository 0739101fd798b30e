/*
 * Holds one certificate: a numeric ID, an optional RequerimientoID, a name, a serial number,
 * emission and validity dates, content, a state object, a subject, request text, and the company's
 * name and CUIT.
 */
using System;

namespace GarneRen.General.Entidades.Peltetor
{
    public class CertificadoPeltetor
    {
        public int ID
        {
            get;
            set;
        }
        public int? RequerimientoID
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string NroSerie
        {
            get;
            set;
        }
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaEmision
        {
            get;
            set;
        }
        public DateTime FechaValidez
        {
            get;
            set;
        }
        public string Contenido
        {
            get;
            set;
        }
        /// <summary>
        /// Estado is a full EstadoCertificadoPeltetor object with an ID and a Descripcion, and it
        /// starts null.
        /// </summary>
        public EstadoCertificadoPeltetor Estado
        {
            get;
            set;
        }
        public string Sujeto
        {
            get;
            set;
        }
        public string Request
        {
            get;
            set;
        }
        public string Empresa
        {
            get;
            set;
        }
        public string CUITEmpresa
        {
            get;
            set;
        }
    }
}
