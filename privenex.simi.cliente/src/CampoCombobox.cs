/*
 * Pairs a label with a drop-down list of ItemOptionSelec entries and exposes the choice either as
 * the item or as its Value string. CargarItems must run first to fill the list. ValorSeleccionado
 * and ItemSeleccionado then read or move the selection among those loaded items, and TextoLabel
 * sets the caption.
 */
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
        /// <summary>
        /// Uses DropDownList style, so the user can only pick loaded entries, and every
        /// SelectedItem is an ItemOptionSelec added by CargarItems.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCampo;
        private System.Windows.Forms.Label lblCampo;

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
            get { return lblCampo.Text; }
            set { lblCampo.Text = value; }
        }

        /// <summary>
        /// Cargars the items.
        /// </summary>
        /// <param name="items">The items.</param>
        public void CargarItems(List<ItemOptionSelec> items)
        {
            // Replaces any previous entries. The first item flagged Selected wins; otherwise index
            // 0 is chosen, and an empty list leaves nothing selected.
            cboCampo.Items.Clear();
            cboCampo.Items.AddRange(items.ToArray());

            var itemSeleccionado = items.FirstOrDefault(i => i.Selected);

            if (itemSeleccionado != null) {
                cboCampo.SelectedItem = itemSeleccionado;
            } else if (items.Any()) {
                cboCampo.SelectedIndex = 0;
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
            get {
                if (cboCampo.SelectedItem != null) {
                    return ((ItemOptionSelec)cboCampo.SelectedItem).Value;
                }
                // Returns an empty string rather than null when nothing is selected, for example
                // after CargarItems with an empty list.
                return "";
            }
            set {
                // Matches Value by ordinal string equality and takes the first hit. A value not in
                // the list leaves the current selection unchanged.
                ItemOptionSelec itemSelec = cboCampo.Items
                                                   .Cast<ItemOptionSelec>()
                                                   .FirstOrDefault(i => i.Value == value);
                if (itemSelec != null) {
                    cboCampo.SelectedItem = itemSelec;
                }
            }
        }

        public ItemOptionSelec ItemSeleccionado
        {
            // Null when nothing is selected.
            get { return (ItemOptionSelec)cboCampo.SelectedItem; }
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
            this.cboCampo = new System.Windows.Forms.ComboBox();
            this.lblCampo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboCampo
            // 
            this.cboCampo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCampo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCampo.FormattingEnabled = true;
            this.cboCampo.Location = new System.Drawing.Point(101, 0);
            this.cboCampo.Name = "cboCampo";
            this.cboCampo.Size = new System.Drawing.Size(215, 21);
            this.cboCampo.TabIndex = 3;
            // 
            // lblCampo
            // 
            this.lblCampo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCampo.Location = new System.Drawing.Point(3, 0);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Size = new System.Drawing.Size(92, 146);
            this.lblCampo.TabIndex = 5;
            this.lblCampo.Text = "label2";
            // 
            // CampoCombobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.lblCampo);
            this.Controls.Add(this.cboCampo);
            this.DoubleBuffered = true;
            this.Name = "CampoCombobox";
            this.Size = new System.Drawing.Size(317, 150);
            this.ResumeLayout(false);
        }
    }
}
