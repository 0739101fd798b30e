using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Edición de la configuración del usuario. La dirección y el tiempo de espera del web service se aplican al
    /// reiniciar el programa.
    /// </summary>
    public class FormConfiguracion : FormIngreso
    {
        private static readonly string[,] Campos =
        {
            { "direccionFtp", "Servidor FTP/SFTP" },
            { "nombreUsuario", "Usuario FTP" },
            { "password", "Contraseña FTP" },
            { "claveSftp", "Archivo de clave SFTP" },
            { "rutaDeArchivoCUSRES", "Carpeta de los CUSRES" },
            { "unidadDeclaradaDefecto", "Unidad declarada por defecto" },
            { "urlWebService", "Dirección del web service" },
            { "timeOutWebService", "Espera del web service (segundos)" },
            { "minutosAdvertenciaWebService", "Aviso sin recepción (minutos)" }
        };

        private readonly Dictionary<string, TextBox> textBoxes = new Dictionary<string, TextBox>();

        private FormConfiguracion() : base("Configuración")
        {
            for (int i = 0; i < Campos.GetLength(0); i++)
            {
                string nombre = Campos[i, 0];
                textBoxes[nombre] = Campo(nombre, Campos[i, 1], new TextBox
                {
                    Text = Convert.ToString(Properties.Settings.Default[nombre], CultureInfo.InvariantCulture),
                    UseSystemPasswordChar = nombre == "password"
                });
            }
            botonOK.Click += BotonOK_Click;
        }

        private void BotonOK_Click(object sender, EventArgs e)
        {
            var valores = new Dictionary<string, object>();
            foreach (var campo in textBoxes)
            {
                Type tipo = Properties.Settings.Default.Properties[campo.Key].PropertyType;
                int numero;
                if (tipo == typeof(int) && !int.TryParse(campo.Value.Text, out numero))
                {
                    Validar(campo.Value, "Ingrese un número");
                    return;
                }
                Validar(campo.Value, "");
                valores[campo.Key] = Convert.ChangeType(campo.Value.Text.Trim(), tipo, CultureInfo.InvariantCulture);
            }
            foreach (var valor in valores)
            {
                Properties.Settings.Default[valor.Key] = valor.Value;
            }
            Properties.Settings.Default.Save();
        }

        public static void CambiarConfiguracion()
        {
            using (var form = new FormConfiguracion())
            {
                form.ShowDialog();
            }
        }
    }
}
