using GarneRen.General.Sesion;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Formularios
{
    /// <summary>
    /// Configuración del equipo: el proxy de salida (claves DireccionProxy, PuertoProxy, UsuarioProxy y
    /// ContraseñaProxy del archivo de configuración, que lee el login).
    /// </summary>
    public class frmUtilidadesConfiguracion : Form
    {
        private static readonly string[] Claves = { "DireccionProxy", "PuertoProxy", "UsuarioProxy", "ContraseñaProxy" };
        private readonly TextBox[] Campos = new TextBox[4];

        public frmUtilidadesConfiguracion()
        {
            this.Text = "Configuración";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(380, 210);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            for (int i = 0; i < Claves.Length; i++)
            {
                this.Controls.Add(new Label() { Text = Claves[i] + ":", Bounds = new Rectangle(20, 22 + i * 34, 120, 20) });
                Campos[i] = new TextBox() { Bounds = new Rectangle(150, 18 + i * 34, 200, 24), Text = System.Configuration.ConfigurationManager.AppSettings[Claves[i]] ?? "" };
                this.Controls.Add(Campos[i]);
            }

            Campos[3].UseSystemPasswordChar = true;
            Button btnGuardar = new Button() { Text = "Guardar", Bounds = new Rectangle(140, 160, 100, 30) };
            btnGuardar.Click += (s, e) => Guardar();
            this.Controls.Add(btnGuardar);
        }

        public void Guardar()
        {
            var Configuracion = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

            for (int i = 0; i < Claves.Length; i++)
            {
                Configuracion.AppSettings.Settings.Remove(Claves[i]);

                if (Campos[i].Text.Trim() != "")
                {
                    Configuracion.AppSettings.Settings.Add(Claves[i], Campos[i].Text.Trim());
                }
            }

            Configuracion.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");

            SesionUtilidades.Proxy = Campos[0].Text.Trim() == "" ? null : new Entidades.Web.Proxy() { Direccion = Campos[0].Text.Trim(), Puerto = Campos[1].Text.Trim(), Usuario = Campos[2].Text.Trim(), Contraseña = Campos[3].Text };
            this.Close();
        }
    }
}
