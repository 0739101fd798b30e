using System;
using System.Drawing;
using System.Windows.Forms;
using Privenex.SetiUploader.Http;

namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Muestra el captcha de la presentacion recien subida y envia el codigo que ingresa el
    /// usuario. Con la DJ presentada guarda sus datos (DA.insertDatoDJPresentada) y getResultado()
    /// devuelve true; cancelar deja false.
    /// </summary>
    public class frmCaptcha : Form
    {
        private SetiUpload _setiUpload = null;
        private string _nroOperacion = null;
        private ItemFamilia _itemFamilia = null;
        private bool _resultado = false;

        private Label lblOperacion;
        private PictureBox picCaptcha;
        private TextBox txtCaptcha;
        private Button btnAceptar;
        private Button btnRecargar;
        private Button btnCancelar;

        public frmCaptcha()
        {
            InitializeComponent();
        }

        public void setSetiUpload(SetiUpload setiUpload, string nroOperacion, ItemFamilia itemFamilia)
        {
            _setiUpload = setiUpload;
            _nroOperacion = nroOperacion;
            _itemFamilia = itemFamilia;
            lblOperacion.Text = "Operación: " + nroOperacion + " - Familia: " + itemFamilia.Familia;
        }

        public bool getResultado()
        {
            return _resultado;
        }

        private void frmCaptcha_Load(object sender, EventArgs e)
        {
            picCaptcha.Image = _setiUpload.getDownloadImageCaptcha();
            if (picCaptcha.Image == null)
                MyLog.getLog().Error("frmCaptcha: " + _setiUpload.FResponse.Message);
        }

        private void btnRecargar_Click(object sender, EventArgs e)
        {
            picCaptcha.Image = _setiUpload.getReDownloadImageCaptcha();
            txtCaptcha.Text = "";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DatoDJPresenada dj = _setiUpload.sendCaptcha(txtCaptcha.Text.Trim());
            if (dj != null)
            {
                MyLog.getLog().Info("Captcha OK - Operacion: " + _nroOperacion + " - " + dj.ToString());
                DA.insertDatoDJPresentada(_itemFamilia.Id, dj);
                _resultado = true;
                Close();
                return;
            }
            // Codigo incorrecto: Seti pide otro captcha para la misma presentacion.
            MessageBox.Show(_setiUpload.FResponse.Message, "Privenex Seti - Captcha", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            btnRecargar_Click(sender, e);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _resultado = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblOperacion = new Label();
            this.picCaptcha = new PictureBox();
            this.txtCaptcha = new TextBox();
            this.btnAceptar = new Button();
            this.btnRecargar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblOperacion.Location = new Point(12, 9);
            this.lblOperacion.Size = new Size(300, 20);
            this.picCaptcha.Name = "picCaptcha";
            this.picCaptcha.Location = new Point(12, 35);
            this.picCaptcha.Size = new Size(300, 80);
            this.picCaptcha.SizeMode = PictureBoxSizeMode.CenterImage;
            this.txtCaptcha.Name = "txtCaptcha";
            this.txtCaptcha.Location = new Point(12, 125);
            this.txtCaptcha.Size = new Size(300, 20);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Location = new Point(12, 155);
            this.btnAceptar.Size = new Size(90, 23);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnRecargar.Name = "btnRecargar";
            this.btnRecargar.Location = new Point(117, 155);
            this.btnRecargar.Size = new Size(90, 23);
            this.btnRecargar.Text = "Otra imagen";
            this.btnRecargar.Click += new EventHandler(this.btnRecargar_Click);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Location = new Point(222, 155);
            this.btnCancelar.Size = new Size(90, 23);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(324, 190);
            this.Controls.AddRange(new Control[] { this.lblOperacion, this.picCaptcha, this.txtCaptcha, this.btnAceptar, this.btnRecargar, this.btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCaptcha";
            this.Text = "Privenex Seti - Ingrese el código de la imagen";
            this.Load += new EventHandler(this.frmCaptcha_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
