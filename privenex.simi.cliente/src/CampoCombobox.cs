using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Privenex.MOA.Web.HtmlTag;

namespace privenex.simi.cliente
{
    [DebuggerDisplay("TextoLabel = {TextoLabel}")]
    public class CampoCombobox : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;

        public CampoCombobox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Gets or sets the texto label.
        /// </summary>
        /// <value>
        /// The texto label.
        /// </value>
        public string TextoLabel
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// Cargars the items.
        /// </summary>
        /// <param name="items">The items.</param>
        public void CargarItems(List<ItemOptionSelec> items)
        {
            // Replaces any previous list. The first item flagged Selected wins. If none is
            // flagged, the first item is chosen. An empty list leaves nothing selected, and a null
            // list throws.
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(items.ToArray());

            var itemSeleccionado = items.FirstOrDefault(i => i.Selected);

            if (itemSeleccionado != null) {
                comboBox1.SelectedItem = itemSeleccionado;
            } else if (items.Any()) {
                comboBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets or sets the valor seleccionado.
        /// </summary>
        /// <value>
        /// The valor seleccionado.
        /// </value>
        public string ValorSeleccionado
        {
            // Returns an empty string when nothing is selected, for example before any items are
            // loaded or after an empty list.
            get {
                if (comboBox1.SelectedItem != null) {
                    return ((ItemOptionSelec)comboBox1.SelectedItem).Value;
                }
                return "";
            }
            set {
                // A value not in the list leaves the current selection unchanged. The cast holds
                // because only CargarItems fills this list.
                ItemOptionSelec itemSelec = comboBox1.Items
                                                   .Cast<ItemOptionSelec>()
                                                   .FirstOrDefault(i => i.Value == value);
                if (itemSelec != null) {
                    comboBox1.SelectedItem = itemSelec;
                }
            }
        }

        public ItemOptionSelec ItemSeleccionado
        {
            // Null when nothing is selected.
            get { return (ItemOptionSelec)comboBox1.SelectedItem; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(101, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(215, 21);
            this.comboBox1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 146);
            this.label1.TabIndex = 5;
            this.label1.Text = "label2";
            // 
            // CampoCombobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.DoubleBuffered = true;
            this.Name = "CampoCombobox";
            this.Size = new System.Drawing.Size(317, 150);
            this.ResumeLayout(false);
        }
    }
}
