using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Vista previa de la carga masiva de artículos; OK = guardados.
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class VistaPreviaCargaMasivaForm : Form
    {
        public static DialogResult Mostrar(IEnumerable<ArticuloCatalogo> articulos, IEnumerable<CamposSeleccionCargaMasiva> campos, bool validarNcm,
            IEnumerable<MapeoPaisCargaMasiva> mapeosPais, IEnumerable<MapeoUnidadCargaMasiva> mapeosUnidad,
            IEnumerable<MapeoEstadoMercaderiaCargaMasiva> mapeosEstadoMercaderia) => throw new NotImplementedException();
    }
}
