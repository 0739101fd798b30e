using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GarneRen.General.Formularios.Licencia
{
    /// <summary>
    /// Chequeo de actualización al iniciar una aplicación de escritorio: si el Login informa una versión más
    /// nueva, abre el actualizador (GarneRen.Actualizador.Escritorio.exe) y termina; si no, sigue al formulario
    /// siguiente (el login) y se cierra con él.
    /// </summary>
    public class frmUtilidadesActualizacion : Form
    {
        public Form FormularioSiguiente { get; set; }
        public string AssemblyName { get; set; }
        public string Ejecutable { get; set; }
        public string Version { get; set; }

        public frmUtilidadesActualizacion(Form FormularioSiguiente, string AssemblyName, string Ejecutable, string Version)
        {
            this.FormularioSiguiente = FormularioSiguiente;
            this.AssemblyName = AssemblyName;
            this.Ejecutable = Ejecutable;
            this.Version = Version;

            this.Text = "Buscando actualizaciones";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 100);
            this.Controls.Add(new Label() { Text = "Buscando actualizaciones...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            this.Shown += (s, e) => Continuar();
        }

        public void Continuar()
        {
            Application.DoEvents();

            if (ActualizacionUtils.ChequearActualizacion(AssemblyName, Version))
            {
                Process.Start(Path.Combine(Directory.GetCurrentDirectory(), "GarneRen.Actualizador.Escritorio.exe"), "\"" + AssemblyName + "\" \"" + Ejecutable + "\" \"" + Version + "\"");
                this.Close();
                return;
            }

            this.Hide();
            FormularioSiguiente.FormClosed += (s, e) => this.Close();
            FormularioSiguiente.Show();
        }
    }
}
