using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Una posición arancelaria ya validada por ValidadorNCM, con los datos que de ella se usan al
    /// liquidar: la posición, sus impuestos internos y su impuesto PAIS.
    /// </summary>
    public class NCMValidado
    {
        private readonly INcmDA ncmDA;
        private readonly IUIValidacionSufijos uiValidacionSufijos;

        public Ncm Ncm { get; }
        public SYDELIA SYDELIA { get; }
        public NcmImpuestoInterno ImpuestosInternos { get; }
        public List<string> ImpuestosAdicionales { get; }
        public NcmImpuestoPais impuestoPais { get; }

        public NCMValidado(Ncm ncm, SYDELIA sydelia, NcmImpuestoInterno impuestosInternos, List<string> impuestosAdicionales,
            INcmDA ncmDA, IUIValidacionSufijos uiValidacionSufijos, NcmImpuestoPais impuestoPais)
        {
            Ncm = ncm;
            SYDELIA = sydelia;
            ImpuestosInternos = impuestosInternos;
            ImpuestosAdicionales = impuestosAdicionales;
            this.ncmDA = ncmDA;
            this.uiValidacionSufijos = uiValidacionSufijos;
            this.impuestoPais = impuestoPais;
        }

        /// <summary>
        /// El validador de los sufijos de esta posición, que los pide por la interfaz con que se la validó (los busca con su
        /// pantalla de carga).
        /// </summary>
        public async Task<ValidadorSufijos> GetValidadorSufijos()
        {
            var sufijos = ncmDA.SufijosDeNcm(Ncm.POSICION_ARANCELARIA);
            return new ValidadorSufijos(uiValidacionSufijos == null ? await sufijos : await uiValidacionSufijos.MostrarPantallaCargando(sufijos), uiValidacionSufijos);
        }
    }
}
