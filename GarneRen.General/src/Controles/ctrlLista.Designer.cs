namespace GarneRen.General.Controles
{
    partial class ctrlLista
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtListaBuscar = new System.Windows.Forms.TextBox();
            this.iconButtonBuscar = new GarneRen.FontAwesome.IconButton();
            this.panelListaBuscador = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelEncabezado = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNombreElementosPie = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPaginas = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLista = new System.Windows.Forms.FlowLayoutPanel();
            this.panelListaColumnas = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResultados = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.iconButtonBuscar)).BeginInit();
            this.panelListaBuscador.SuspendLayout();
            this.panelEncabezado.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelResultados.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtListaBuscar
            // 
            this.txtListaBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtListaBuscar.Location = new System.Drawing.Point(38, 11);
            this.txtListaBuscar.Name = "txtListaBuscar";
            this.txtListaBuscar.Size = new System.Drawing.Size(540, 20);
            this.txtListaBuscar.TabIndex = 2;
            // 
            // iconButtonBuscar
            // 
            this.iconButtonBuscar.ActiveColor = System.Drawing.Color.SteelBlue;
            this.iconButtonBuscar.BackColor = System.Drawing.Color.Transparent;
            this.iconButtonBuscar.IconType = GarneRen.FontAwesome.IconType.Search;
            this.iconButtonBuscar.InActiveColor = System.Drawing.Color.SteelBlue;
            this.iconButtonBuscar.Location = new System.Drawing.Point(4, 6);
            this.iconButtonBuscar.Name = "iconButtonBuscar";
            this.iconButtonBuscar.Size = new System.Drawing.Size(28, 30);
            this.iconButtonBuscar.TabIndex = 3;
            this.iconButtonBuscar.TabStop = false;
            this.iconButtonBuscar.ToolTipText = null;
            // 
            // panelListaBuscador
            // 
            this.panelListaBuscador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelListaBuscador.Controls.Add(this.iconButtonBuscar);
            this.panelListaBuscador.Controls.Add(this.txtListaBuscar);
            this.panelListaBuscador.Location = new System.Drawing.Point(3, 56);
            this.panelListaBuscador.Name = "panelListaBuscador";
            this.panelListaBuscador.Size = new System.Drawing.Size(592, 41);
            this.panelListaBuscador.TabIndex = 1;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTitulo.Location = new System.Drawing.Point(5, 10);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(105, 24);
            this.lblTitulo.TabIndex = 5;
            this.lblTitulo.Text = "Elementos";
            // 
            // panelEncabezado
            // 
            this.panelEncabezado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEncabezado.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEncabezado.Controls.Add(this.lblTitulo);
            this.panelEncabezado.Location = new System.Drawing.Point(3, 4);
            this.panelEncabezado.Name = "panelEncabezado";
            this.panelEncabezado.Size = new System.Drawing.Size(592, 46);
            this.panelEncabezado.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.SteelBlue;
            this.label3.Location = new System.Drawing.Point(5, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "Cantidad de ";
            // 
            // lblNombreElementosPie
            // 
            this.lblNombreElementosPie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNombreElementosPie.AutoSize = true;
            this.lblNombreElementosPie.Font = new System.Drawing.Font("Microsoft JhengHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreElementosPie.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNombreElementosPie.Location = new System.Drawing.Point(71, 65);
            this.lblNombreElementosPie.Name = "lblNombreElementosPie";
            this.lblNombreElementosPie.Size = new System.Drawing.Size(61, 14);
            this.lblNombreElementosPie.TabIndex = 8;
            this.lblNombreElementosPie.Text = "Elementos";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panelPaginas);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 58);
            this.panel1.TabIndex = 3;
            // 
            // panelPaginas
            // 
            this.panelPaginas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPaginas.Location = new System.Drawing.Point(69, 7);
            this.panelPaginas.Name = "panelPaginas";
            this.panelPaginas.Size = new System.Drawing.Size(520, 45);
            this.panelPaginas.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Paginas:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lblNombreElementosPie);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(598, 82);
            this.panel2.TabIndex = 9;
            // 
            // panelLista
            // 
            this.panelLista.BackColor = System.Drawing.Color.White;
            this.panelLista.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLista.Location = new System.Drawing.Point(5, 33);
            this.panelLista.Name = "panelLista";
            this.panelLista.Size = new System.Drawing.Size(583, 162);
            this.panelLista.TabIndex = 5;
            this.panelLista.WrapContents = false;
            // 
            // panelListaColumnas
            // 
            this.panelListaColumnas.Location = new System.Drawing.Point(5, 3);
            this.panelListaColumnas.Name = "panelListaColumnas";
            this.panelListaColumnas.Size = new System.Drawing.Size(583, 26);
            this.panelListaColumnas.TabIndex = 6;
            // 
            // panelResultados
            // 
            this.panelResultados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResultados.Controls.Add(this.panelListaColumnas);
            this.panelResultados.Controls.Add(this.panelLista);
            this.panelResultados.Location = new System.Drawing.Point(3, 104);
            this.panelResultados.Name = "panelResultados";
            this.panelResultados.Size = new System.Drawing.Size(592, 198);
            this.panelResultados.TabIndex = 10;
            this.panelResultados.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelResultados_Scroll);
            // 
            // ctrlLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelEncabezado);
            this.Controls.Add(this.panelListaBuscador);
            this.Controls.Add(this.panelResultados);
            this.Name = "ctrlLista";
            this.Size = new System.Drawing.Size(598, 387);
            this.Load += new System.EventHandler(this.ctrlLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iconButtonBuscar)).EndInit();
            this.panelListaBuscador.ResumeLayout(false);
            this.panelListaBuscador.PerformLayout();
            this.panelEncabezado.ResumeLayout(false);
            this.panelEncabezado.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelResultados.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel panelEncabezado;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNombreElementosPie;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel panelPaginas;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel panelLista;
        private System.Windows.Forms.FlowLayoutPanel panelListaColumnas;
        private System.Windows.Forms.Panel panelResultados;
    }
}
