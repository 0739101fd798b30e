namespace Privenex.Despachos.ServicioActualizadorRensatix
{
    partial class ServicioActualizador
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
            this.mytimer = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.mytimer)).BeginInit();
            // 
            // mytimer
            // 
            // 
            // ServicioActualizador
            // 
            ((System.ComponentModel.ISupportInitialize)(this.mytimer)).EndInit();

        }

        #endregion
        private System.Timers.Timer mytimer;

    }
}
