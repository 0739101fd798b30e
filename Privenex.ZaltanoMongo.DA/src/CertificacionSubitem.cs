using System;

namespace Privenex.ZaltanoMongo.DA
{
    public class CertificacionSubitem
    {
        public CertificacionSubitem(Models.Certificacion certificacion, int nroItem)
        {
            NroItem = nroItem;
            Tipo = certificacion.NombreTipo;
            Numero = certificacion.Numero;
            Descripcion = certificacion.Descripcion;
            FechaVencimiento = certificacion.FechaVencimiento;
        }

        public int NroItem { get; set; }
        public string Tipo { get; set; }
        public string Numero { get; set; }
        public string Descripcion { get; set; }
        public DateTime FechaVencimiento { get; set; }
    }
}
