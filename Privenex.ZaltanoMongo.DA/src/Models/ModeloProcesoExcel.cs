using System;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ModeloProcesoExcel
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Nombre { get; set; }
        public int NroFilaEncabezado { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public List<CampoModeloProcesoExcel> Campos { get; set; }
    }
}
