using System.Collections.Generic;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Modelos de request/respuesta de MongoDA que faltaban en MongoDA.CacheGoogleDriveYModelos y
    /// MongoDA.ModelosSolicitud (campos tomados de quienes los usan).
    /// </summary>
    public partial class MongoDA
    {
        private class ModeloAgregarEliminarIntervencionArticulos
        {
            public string CodigoCatalogo { get; set; }
            public string EmpresaId { get; set; }
            public string IntervencionId { get; set; }
            public string CodigoPaisOrigen { get; set; }
            public string Ncm { get; set; }
        }

        private class ModeloArticulosExisten
        {
            public class Item
            {
                public string CodigoCatalogo { get; set; }
                public string CodigoArticulo { get; set; }
            }

            public IEnumerable<Item> Items { get; set; }
        }

        private class ModeloCopiarNcm
        {
            public string NcmACopiar { get; set; }
            public string NcmCopia { get; set; }
        }

        private class ModeloDeleteSufijo
        {
            public string SufijoId { get; set; }
        }

        private class ModeloDeleteMapeo
        {
            public string Valor { get; set; }
        }

        private class ModeloGenerarTxtRensatix
        {
            public string EmpresaId { get; set; }
            public string Carpeta { get; set; }
            public string CodigoSubregimen { get; set; }
            public bool AgregarCarpetaAMarcaBultos { get; set; }
            public bool AgregarCarpetaAVendedor { get; set; }
            public bool AnexoVendedorAtras { get; set; }
            public bool GenerarSIMIComoIDA4 { get; set; }
            public bool EnviarDomicilioImportadorExportador { get; set; }
            public bool InformarIExtItemSubitem { get; set; }
            public string ReferenciaInterna { get; set; }
        }

        private class ModeloInsertReportesContable
        {
            public IEnumerable<Entidades.ReportesContable.FilaReporteCuentaCorrienteCliente> ReporteCuentaCorrienteClientes { get; set; }
            public IEnumerable<Entidades.ReportesContable.FilaReporteCuentaCorrienteCliente> ReporteCuentaCorrienteProveedores { get; set; }
            public IEnumerable<Entidades.ReportesContable.FilaReporteCuentaCorrienteCliente> ReporteCuentaCorrienteProveedoresTerceros { get; set; }
            public IEnumerable<Entidades.ReportesContable.FilaInformeIvaCompras> InformeIvaCompras { get; set; }
            public IEnumerable<Entidades.ReportesContable.FilaInformeIvaVentas> InformeIvaVentas { get; set; }
            public IEnumerable<Entidades.ReportesContable.FilaInformeOrdenesPago> InformeOrdenesPago { get; set; }
        }

        private class ModeloMoverArticulosACatalogo
        {
            public string EmpresaId { get; set; }
            public string CodigoCatalogoOrigen { get; set; }
            public IEnumerable<string> CodigosArticulos { get; set; }
            public string CodigoCatalogoDestino { get; set; }
        }

        private class ResultadoCaratulaTieneSubitemsConImpuestosInternos
        {
            public bool TieneImpuestosInternos { get; set; }
        }
    }

    /// <summary>
    /// Códigos de error que devuelve la carga de archivos de despacho de LanviTix (ArchivoDespacho/
    /// PostCargarArchivo); ese servidor no está en el proyecto. 1 es ErroresGeneralEnum.ErrorWebApi.
    /// </summary>
    internal enum ErroresResultadoProcesamientoArchivoDespacho
    {
        NroOficialNoExiste = 2,
    }
}
