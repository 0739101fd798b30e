/*
 * Shows connection quality as coloured text in a label, refreshed by a one-second timer. The timer
 * runs only at runtime, so the designer never issues the query.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4 {
    public partial class ConnectionStatusControl : UserControl {
        public ConnectionStatusControl() {
            this.InitializeComponent();
            this.timer1.Enabled = LicenseManager.UsageMode == LicenseUsageMode.Runtime;
        }

        private async void timer1_Tick(object sender, EventArgs e) {
            // The timer is stopped while the query is awaited so ticks cannot overlap. Restarting
            // it afterwards makes the interval count from the end of each check.
            this.timer1.Enabled = false;
            // A state outside the three cases leaves the label's previous text and colour
            // unchanged.
            switch(await MongoDA.GetEstadoConexion()) {
                case EstadoConexion.Buena:
                    this.lblConexion.ForeColor = Color.LightGreen;
                    this.lblConexion.Text = "Buena";
                    break;
                case EstadoConexion.Regular:
                    this.lblConexion.ForeColor = Color.Yellow;
                    this.lblConexion.Text = "Regular";
                    break;
                case EstadoConexion.Mala:
                    this.lblConexion.ForeColor = Color.Red;
                    this.lblConexion.Text = "Mala";
                    break;
            }
            this.timer1.Enabled = true;
        }
    }
}
