/*
 * Registers the service with the installer tooling; InitializeComponent supplies its account,
 * names and automatic start mode.
 */
using System.Configuration.Install;
using System.ServiceProcess;

namespace Privenex.Despachos.ServicioActualizadorRensatix
{
    [System.ComponentModel.RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
