using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Piezas comunes de las pantallas simples del proceso: botones, barras, grillas de solo lectura
    /// y la exportacion a Excel con su dialogo.
    /// </summary>
    internal static class ControlesComunes
    {
        public static Button Boton(string texto, EventHandler click)
        {
            var boton = new Button { Text = texto, AutoSize = true };
            boton.Click += click;
            return boton;
        }

        public static FlowLayoutPanel Barra(DockStyle dock, params Control[] controles)
        {
            var barra = new FlowLayoutPanel { Dock = dock, AutoSize = true, WrapContents = true };
            barra.Controls.AddRange(controles);
            return barra;
        }

        public static Label Etiqueta(string texto)
        {
            return new Label { Text = texto, AutoSize = true, Margin = new Padding(3, 8, 3, 3) };
        }

        public static DataGridView Grilla()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
        }

        /// <summary>
        /// Llena el combo con los catalogos de Zaltano, primero "(sin catalogo)"; un error queda en el log.
        /// </summary>
        public static void CargarCatalogos(ComboBox combo)
        {
            try
            {
                using (var zaltano = new ZaltanoDA())
                {
                    var catalogos = new List<Catalogo> { new Catalogo { idcatalogo = "", descripcion = "(sin catalogo)" } };
                    catalogos.AddRange(zaltano.TodosLosCatalogos());
                    combo.DataSource = catalogos;
                }
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al cargar los catalogos", ex);
            }
        }

        /// <summary>
        /// Pide el archivo y exporta; el resultado o el error se muestran al usuario.
        /// </summary>
        public static void ExportarExcel(IWin32Window padre, string nombreSugerido, Action<string> exportar)
        {
            using (var dialogo = new SaveFileDialog { Filter = "Archivos Excel|*.xlsx", DefaultExt = "xlsx", FileName = nombreSugerido })
            {
                if (dialogo.ShowDialog(padre) != DialogResult.OK)
                    return;
                try
                {
                    exportar(dialogo.FileName);
                    MessageBox.Show("El archivo " + Path.GetFileName(dialogo.FileName) + " se guardo exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al generar el Excel", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al generar el Excel", ex.Message, "Error", MessageBoxIcon.Error);
                }
            }
        }
    }

    /// <summary>
    /// Listado de advertencias de una importacion (grilla y boton para exportarlo a Excel).
    /// </summary>
    public class ListadoExportable : UserControl
    {
        protected readonly DataGridView grilla = ControlesComunes.Grilla();

        public ListadoExportable(string titulo, object datos, Action<string> exportar)
        {
            grilla.DataSource = datos;
            Controls.Add(grilla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Top, ControlesComunes.Etiqueta(titulo),
                ControlesComunes.Boton("Exportar a Excel", (s, e) => ControlesComunes.ExportarExcel(this, titulo, exportar))));
            Size = new System.Drawing.Size(600, 250);
        }
    }
}
