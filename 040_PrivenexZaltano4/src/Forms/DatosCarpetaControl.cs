using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Carpeta" de PantallaPrincipalCaratulaControl (datos de la carpeta y referencias).
    /// Declaración mínima con lo que llaman sus usuarios; la pantalla la completa el issue 13.
    /// </summary>
    public partial class DatosCarpetaControl : UserControl
    {
        public event EventHandler EventoBotonPlantillas;

        public DatosCarpetaControl()
        {
        }

        public Task CargarDatosCarpeta(string interno) => throw new NotImplementedException();

        public Task<bool> GuardarCambios() => throw new NotImplementedException();

        public void SetBloqueada(bool bloqueada) => throw new NotImplementedException();

        public void AgregarReferencias(List<ReferenciaCaratula> referencias) => throw new NotImplementedException();
    }
}
