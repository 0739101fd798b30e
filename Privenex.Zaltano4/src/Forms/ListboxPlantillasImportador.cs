/*
 * Lets the user pick one calculation template of the importer given by cuitImportador from a list
 * sorted by name. Mostrar shows the form modally and returns the template only when the result is
 * OK, otherwise null. Load fetches the templates and closes the form with a warning when there are
 * none. Everything else is driven by the keyboard: Up and Down move the selection, Enter chooses
 * and Escape leaves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Privenex.Zaltano4.Entidades;
using Privenex.Util.Ale;

namespace Privenex.Zaltano4.Forms
{
    public class ListboxPlantillasImportador : BaseForm
    {
        BindingList<PlantillaCalculoImportador> plantillas;
        /// <summary>
        /// Set only by Enter with a selected row, just before DialogResult becomes OK.
        /// </summary>
        PlantillaCalculoImportador plantillaSeleccionada;
        string cuitImportador;

        private IContainer components;
        private Label label50;
        private DataGridView dataGridView1;
        private Titulo titulo1;
        private DataGridViewTextBoxColumn ColNombre;

        private ListboxPlantillasImportador(string cuitImportador)
        {
            InitializeComponent();
            // Automatic columns are turned off so that only the Nombre column is shown.
            dataGridView1.AutoGenerateColumns = false;
            this.cuitImportador = cuitImportador;
        }

        public static (DialogResult, PlantillaCalculoImportador) Mostrar(string cuitImportador)
        {
            // The using block disposes the form after the result and the selection have been read.
            using (var form = new ListboxPlantillasImportador(cuitImportador))
            {
                var resultado = form.ShowDialog();

                return resultado == DialogResult.OK
                    ? (resultado, form.plantillaSeleccionada)
                    : (resultado, null);
            }
        }

        private async void ListboxPlantillasImportador_Load(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                List<PlantillaCalculoImportador> response = await this.EjecutarConProgressDialog("Cargando plantillas...", Program.GetMongoDA().SelectPlantillasImportador(cuitImportador));

                // A null or empty result closes the form before anything is bound, so Mostrar gets
                // a non-OK result and returns null.
                if (response == null || !response.Any())
                {
                    MessageBox.Show($"El cliente con cuit {cuitImportador} no tiene ninguna plantilla de calculo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                // Sorted by Nombre before binding, so the grid lists the names in order.
                plantillas = new BindingList<PlantillaCalculoImportador>((response.OrderBy(l => l.Nombre).ToList()));
                dataGridView1.DataSource = plantillas;
            }, "Error al cargar plantillas de calculo", () =>
            {
                Close();
            });
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                dataGridView1.SubirSeleccion();
                return true;
            }
            else if (keyData == Keys.Down)
            {
                dataGridView1.BajarSeleccion();
                return true;
            }
            else if (keyData == Keys.Return)
            {
                // With no selected row, Enter is not handled here and passes on to the base class.
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    this.plantillaSeleccionada = (PlantillaCalculoImportador)dataGridView1.SelectedRows[0].DataBoundItem;
                    // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
                    DialogResult = DialogResult.OK;
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                // Closing a modal form this way gives Cancel, so Mostrar returns null.
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListboxPlantillasImportador));
            this.label50 = new Label();
            this.dataGridView1 = new DataGridView();
            this.titulo1 = new Titulo();
            this.ColNombre = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label50
            // 
            this.label50.Anchor = AnchorStyles.Bottom;
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Location = new System.Drawing.Point(372, 556);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(234, 16);
            this.label50.TabIndex = 23;
            this.label50.Text = " [Enter] Seleccionar - [ESC] Salir";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ColNombre});
            this.dataGridView1.Location = new System.Drawing.Point(15, 73);
            this.dataGridView1.Margin = new Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(904, 479);
            this.dataGridView1.TabIndex = 24;
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // titulo1
            // 
            this.titulo1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.titulo1.BackgroundImage = (System.Drawing.Image)resources.GetObject("titulo1.BackgroundImage");
            this.titulo1.BackgroundImageLayout = ImageLayout.Stretch;
            this.titulo1.Cabecera = false;
            this.titulo1.Location = new System.Drawing.Point(-2, 0);
            this.titulo1.Margin = new Padding(3, 4, 3, 4);
            this.titulo1.Name = "titulo1";
            this.titulo1.Size = new System.Drawing.Size(937, 63);
            this.titulo1.TabIndex = 25;
            this.titulo1.TabStop = false;
            this.titulo1.TextoTitulo = "Seleccionar plantilla de calculo";
            // 
            // ColNombre
            // 
            this.ColNombre.DataPropertyName = "Nombre";
            this.ColNombre.HeaderText = "Nombre";
            this.ColNombre.Name = "ColNombre";
            this.ColNombre.ReadOnly = true;
            this.ColNombre.Width = 79;
            // 
            // ListboxPlantillasImportador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 588);
            this.Controls.Add(this.titulo1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label50);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListboxPlantillasImportador";
            this.ShowInTaskbar = false;
            this.Text = "Seleccionar plantilla de calculo";
            this.Load += new EventHandler(this.ListboxPlantillasImportador_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
