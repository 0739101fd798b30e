/*
 * Holds an issuer, optional issue and next-issue times, and a list of CertificadoCRL entries the
 * constructor creates empty; both times are nullable, so absent values stay null.
 */
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.FirmaDigital
{
    public class CRL
    {
        public CRL()
        {
            this.Certificados = new List<CertificadoCRL>();
        }

        public string Issuer { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaProximaEmision { get; set; }
        public List<CertificadoCRL> Certificados { get; set; }
    }
}
