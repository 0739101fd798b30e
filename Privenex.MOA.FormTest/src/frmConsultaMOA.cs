/*
 * Windows Forms test screen that drives one AfipHttpEngine session step by step. The steps are:
 * log in with a CUIT and token, list the despachante CUITs, select one to fetch an image into
 * pcCaptcha, send the typed captcha, then download state, guarantee and refund reports. Form_Load
 * creates the shared _afiphttp engine, and its LoginAfip, CuitSeleccionado and LoginReportes flags
 * decide through enableButtons which controls are usable. Report handlers split the picker dates
 * into ranges from UtilDateTime.getRangoByDias, send one request per range, and parse the XML with
 * ParserXml. They write tab-separated files named by a timestamp into
 * Configuracion.getCarpetaDestino(). Login CUIT, dates and importer CUITs are read from FactoryCfg
 * on load and written back before login and state queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Privenex.MOA.Web;
using Privenex.MOA.ParseXml;
using Privenex.MOA.Web.HtmlTag;
using System.IO;
using Privenex.Util;
using Privenex.CALRIREN.WebScraping.Apps;

namespace Privenex.MOA.FormTest
{
    public partial class frmConsultaMOA : Form
    {
        /// <summary>
        /// Null until frmConsultaMOA_Load runs; every handler and enableButtons dereference it, so
        /// none may run before Load.
        /// </summary>
        AfipHttpEngine _afiphttp = null;
        public frmConsultaMOA()
        {
            InitializeComponent();
            
        }
        
        /// <summary>
        /// Maps the engine's three session flags onto the controls. The LoginReportes block runs
        /// last, so it alone decides the final state of btnEstados, btnGarantias and btnReintegros.
        /// With CuitSeleccionado true but LoginReportes false they end disabled, and with
        /// CuitSeleccionado false but LoginReportes true they end enabled.
        /// </summary>
        void enableButtons() {
            bool estado= _afiphttp.LoginAfip;

            // The despachante query needs the AFIP login from btnEnviarToken_Click.
            if (!estado)
            {
                btnEnviarConsulta.Enabled = false;
            }
            else {
                btnEnviarConsulta.Enabled = true;
            }

            estado = _afiphttp.CuitSeleccionado;
            // Only btnEnviarCaptcha depends solely on this flag; the three report buttons set here
            // are overwritten below.
            if (!estado)
            {
                btnEnviarCaptcha.Enabled = false;
                btnEstados.Enabled = false;
                btnGarantias.Enabled = false;
                btnReintegros.Enabled = false;
            }
            else
            {
                btnEnviarCaptcha.Enabled = true;
            }

            // txtCuitImpoExpo is enabled only with a report session, because the state and refund
            // handlers read their inputs from it.
            estado = _afiphttp.LoginReportes;
            if (!estado)
            {
                txtCuitImpoExpo.Enabled = false;
                btnEstados.Enabled = false;
                btnGarantias.Enabled = false;
                btnReintegros.Enabled = false;
            }
            else
            {
                txtCuitImpoExpo.Enabled = true;
                btnEstados.Enabled = true;
                btnGarantias.Enabled = true;
                btnReintegros.Enabled = true;
            }

        }
        /// <summary>
        /// Restores the last saved inputs. An empty config value counts as unset and yields the
        /// defaults: picker range from one year ago to now, and the designer CUIT kept.
        /// </summary>
        private void frmConsultaMOA_Load(object sender, EventArgs e)
        {


            _afiphttp = new AfipHttpEngine();

            // get archivo configuracion.
            string cuit = FactoryCfg.getCfgData().GetValue("Login", "Cuit");
            if (cuit != "")
            {
                txtCuit.Text = cuit;
            }
            string fechaDesde = FactoryCfg.getCfgData().GetValue("Request", "FechaDesde");
            if (fechaDesde != "")
            {
                // Convert.ToDateTime parses with the current culture, which matches the
                // DateTime.ToString() used when btnEstados_Click saves the value; a config written
                // under another culture may not parse.
                dtpFechaDesde.Value = Convert.ToDateTime(fechaDesde);
            }
            else {
                dtpFechaDesde.Value = DateTime.Now.AddYears(-1);
            }
            string fechaHasta = FactoryCfg.getCfgData().GetValue("Request", "FechaHasta");
            if (fechaHasta != "")
            {
                dtpFechaHasta.Value = Convert.ToDateTime(fechaHasta);
            }
            else {
                dtpFechaHasta.Value = DateTime.Now;
            }
            
            String cuits = FactoryCfg.getCfgData().GetValue("Request", "CuitsImpoExpo");
            // Assigned even when empty, which replaces the designer's sample CUIT list with an
            // empty box.
            txtCuitImpoExpo.Text =cuits;

        }


        /// <summary>
        /// Saves the CUIT before trying the login, so it is stored even if the login fails.
        /// </summary>
        private void btnEnviarToken_Click(object sender, EventArgs e)
        {
            // grabar datos en configuracion
            FactoryCfg.getCfgData().SetValue("Login", "Cuit", txtCuit.Text);
            FactoryCfg.getCfgData().Save();

            btnEnviarToken.Enabled = false;
            // A second click after a successful login only shows a message and does not log in
            // again.
            if (!_afiphttp.LoginAfip)
            {
                
                
                // A return of 0 counts as success; any other value shows the engine's respuesta
                // message.
                if (_afiphttp.login(txtCuit.Text, txtToken.Text) == 0)
                {
                    


                        // A null list reports failure through respuesta. Items are appended
                        // without clearing the combo, next to any added by
                        // btnCargarCuitsPrueba_Click.
                        List<ItemOptionSelec> lstDespachantes = _afiphttp.getCuitDespachantes();
                        if (lstDespachantes != null)
                        {
                            foreach (ItemOptionSelec item in lstDespachantes)
                            {
                                cboCuitsDespachantes.Items.Add(item);
                            }
                        }
                        else
                        {
                            MessageBox.Show(_afiphttp.respuesta.Message);
                        }
                }
                else
                {
                    MessageBox.Show(_afiphttp.respuesta.Message);

                }
                // Runs after success or failure so the buttons follow the engine flags as the
                // login left them.
                enableButtons();            
            }
            else {
                MessageBox.Show("Ya se encuentra logeado a Afip");
            }
            btnEnviarToken.Enabled = true;
        }



        /// <summary>
        /// Selects the chosen despachante in the engine and shows the returned image in pcCaptcha
        /// for btnEnviarCaptcha_Click. The date range sent is always the last ten days up to today,
        /// not the pickers; for a run on 20/05 it sends "10/05/yyyy" and "20/05/yyyy".
        /// </summary>
        private void btnEnviarConsulta_Click(object sender, EventArgs e)
        {
            btnEnviarConsulta.Enabled = false;

            // With nothing selected no request is made; the buttons are still refreshed below.
            if (cboCuitsDespachantes.SelectedItem != null)
            {
                ItemOptionSelec itemCuit = (ItemOptionSelec)cboCuitsDespachantes.SelectedItem;

                if (_afiphttp.selectCuitDespachante(itemCuit.Value))
                {
                    pcCaptcha.Image = _afiphttp.SelectConsultaGlobal(String.Format("{0:dd/MM/yyyy}", DateTime.Now.AddDays(-10)),
                        String.Format("{0:dd/MM/yyyy}", DateTime.Now),
                        itemCuit.Value);
                }
            }

            enableButtons();
            btnEnviarConsulta.Enabled = true;
        }
        // calcular la diferencia en meses
        public int CalcularMesesDeDiferencia(DateTime fechaDesde, DateTime fechaHasta)
        {
            // Cálculo de diferencia de meses de dos fechas 
            // Math.absolute puesto que nos vale saber cuantos meses han pasado
            // no importa si la fecha es mayor o menor
            return
                Math.Abs((fechaDesde.Month - fechaHasta.Month) +
                12 * (fechaDesde.Year - fechaHasta.Year));
        }

       
        /// <summary>
        /// Walks the picker range month by month and shows each subrange in a message box. From 15
        /// Jan to 20 Mar, diffMeses is |1−3| = 2, giving 15 Jan–15 Feb and 15 Feb–15 Mar. Because
        /// 15 Mar &lt; 20 Mar, a final 15 Mar–20 Mar range follows.
        /// </summary>
        public void rango() {
            DateTime desde = dtpFechaDesde.Value;
            DateTime hasta = dtpFechaHasta.Value;
            // The month count ignores the day: 31 Jan to 1 Feb counts as 1 month.
            int diffMeses = CalcularMesesDeDiferencia(desde, hasta);
            DateTime aux = desde;
            // aux = el desde y el nuevo aux sera el hasta
            for (int i = 1; i <= diffMeses; i++)
            {
                DateTime newAux=desde.AddMonths(i);
               // procesamos aux y newAux
                MessageBox.Show("Desde: "+aux.ToString()+" hasta: "+newAux.ToString());
                // Each step starts from desde.AddMonths(i) rather than adding to aux, so day
                // clipping (31 Jan → 28 Feb) does not carry into later months.
                aux = newAux;
            }
            if (aux < hasta)
            {
                // procesamos los dias restantes
                DateTime newAux = hasta;
                MessageBox.Show("Desde: " + aux.ToString() + " hasta: " + newAux.ToString());
            }
        }

        /// <summary>
        /// Requests the global report for one importer/exporter CUIT per date range and writes one
        /// .ESTADO file per successful response. It requires a despachante selected in
        /// cboCuitsDespachantes, because SelectedItem is cast and its Value read without a null
        /// check.
        /// </summary>
        private void generarFileEstados(string cuitImpoExpo, DateTime desde, DateTime hasta) {

            

            List<RangoFechas> lista = UtilDateTime.getRangoByDias(desde, hasta, 28);
            
            ItemOptionSelec itemOption = (ItemOptionSelec)cboCuitsDespachantes.SelectedItem;
            string cuitDesp = itemOption.Value;
            foreach (RangoFechas fecha in lista)
            {
                string xmlResponse = _afiphttp.getReporteConsultaGlobal(
                                    cuitImpoExpo,
                                    cuitDesp,
                                    String.Format("{0:dd/MM/yyyy}", fecha.Desde),
                                    String.Format("{0:dd/MM/yyyy}", fecha.Hasta));
                ParserXml parser = new ParserXml();
                // A non-zero codigo means the response holds an error; HasError is called again in
                // the else branch to get the message.
                if (parser.HasError(xmlResponse).codigo == 0)
                {
                    List<Declaracion> lstDeclaracion = parser.parse(xmlResponse);
                    // grabar file
                    string path = Configuracion.getCarpetaDestino();
                    string filename = HelperString.getTimestamp(DateTime.Now) + ".ESTADO";
                    string pathFile = Path.Combine(path, filename);
                    StreamWriter sw = new StreamWriter(pathFile);
                    String linea = "";
                    foreach (Declaracion item in lstDeclaracion)
                    {
                        // Each declaration becomes one line of ten tab-separated fields, with a
                        // tab also after the last field.
                        linea = item.Valor + "\t";
                        linea += item.Estado + "\t";
                        linea += item.Canal + "\t";
                        linea += item.FechaEstado + "\t";
                        linea += item.Manifiesto + "\t";
                        linea += item.CuitImpoExpo + "\t";
                        linea += item.CuitDespa + "\t";
                        linea += item.FechaOficializacion + "\t";
                        linea += item.DescImpoExpo + "\t";
                        linea += item.DescDespa + "\t";
                        sw.WriteLine(linea);
                    }
                    sw.Close();

                    // Pauses 700 ms after each written file and before the follow-up requests
                    // below; the same pause follows each request in the other report loops.
                    System.Threading.Thread.Sleep(700);

                    // Recorremos los declaracion que esten en estado SALI y buscar en reporte de seguimiento djai
                    // la fecha de vencimiento y emitirla en un txt.
                    foreach (Declaracion item in lstDeclaracion)
                    {
                        // Only DJAI declarations in state SALI get a .VENCIMIENTO file, each built
                        // from a separate request by generarFileVencimientos.
                        if(item.Destinacion=="DJAI" && item.Estado =="SALI"){
                        // logica de vencimientos
                        generarFileVencimientos(item.Valor);
                        System.Threading.Thread.Sleep(700);
                        }
                        
                    }

                    
                }
                else {
                    MessageBox.Show(parser.HasError(xmlResponse).mensaje);
                }
            }
        }
        /// <summary>
        /// Disables the inputs and report buttons during the run and re-enables all four at the
        /// end, whatever the session state.
        /// </summary>
        private void btnEstados_Click(object sender, EventArgs e)
        {
            txtCuitImpoExpo.Enabled = false;
            btnEstados.Enabled = false;
            btnReintegros.Enabled = false;
            btnGarantias.Enabled = false;

            string cuitsImpoExpo = txtCuitImpoExpo.Text;
            

            // Input made of only whitespace is rejected without saving anything.
            if (cuitsImpoExpo.Trim().Length>0)
            {
                  // grabar en config
                FactoryCfg.getCfgData().SetValue("Request", "FechaDesde", dtpFechaDesde.Value.ToString());
                FactoryCfg.getCfgData().SetValue("Request", "FechaHasta", dtpFechaHasta.Value.ToString());
                FactoryCfg.getCfgData().SetValue("Request", "CuitsImpoExpo", cuitsImpoExpo);
                FactoryCfg.getCfgData().Save();
                
                // Splitting on both CR and LF with RemoveEmptyEntries treats each line as one CUIT
                // and drops blank lines: "A\r\n\r\nB\r\n" yields "A" and "B".
                string[] valores = cuitsImpoExpo.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string cuitImpoExpo in valores)
                {
                    // The session flag is checked for each CUIT, so with no report session the
                    // message appears once per line.
                    if (_afiphttp.LoginReportes)
                    {

                        DateTime fechaDesde = dtpFechaDesde.Value;
                        DateTime fechaHasta = dtpFechaHasta.Value;
                        
                        generarFileEstados(cuitImpoExpo, fechaDesde, fechaHasta);
                    }
                    else
                    {
                        MessageBox.Show("No se encuentra logeado por favor ingrese nuevamente usuario y password.");
                    }
                }
            }
            else {
                MessageBox.Show("Ingrese el cuit del importador exportador");
            }
            txtCuitImpoExpo.Enabled = true;
            btnEstados.Enabled = true;
            btnReintegros.Enabled = true;
            btnGarantias.Enabled = true;
        }

        /// <summary>
        /// These empty handlers are subscribed in InitializeComponent; removing one also requires
        /// removing its subscription, or the designer file will not compile.
        /// </summary>
        private void cmdTest_Click(object sender, EventArgs e)
        {

        }

        private void lblHasta_Click(object sender, EventArgs e)
        {

        }

        private void lblDesde_Click(object sender, EventArgs e)
        {

        }

        private void txtFechaHasta_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtFechaDesde_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblCuitDespachante_Click(object sender, EventArgs e)
        {

        }

        private void txtCuitImpoExpo_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCuit_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtToken_TextChanged(object sender, EventArgs e)
        {

        }

        private void cboCuitsDespachantes_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtCaptcha_TextChanged(object sender, EventArgs e)
        {

        }

        private void pcCaptcha_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the combo with two fixed entries so the later steps can be tried without the token
        /// login's despachante list.
        /// </summary>
        private void btnCargarCuitsPrueba_Click(object sender, EventArgs e)
        {
            cboCuitsDespachantes.Items.Add(new ItemOptionSelec("20000000001", "20000000001"));
            cboCuitsDespachantes.Items.Add(new ItemOptionSelec("2", "D2"));

        }

        /// <summary>
        /// Downloads guarantee states for the picker range, one request per range. The importer
        /// CUIT box is not used here. A file is written only when the parsed list has at least one
        /// item.
        /// </summary>
        private void btnGarantias_Click(object sender, EventArgs e)
        {
           
            txtCuitImpoExpo.Enabled = false;
            btnEstados.Enabled = false;
            btnReintegros.Enabled = false;
            btnGarantias.Enabled = false;
            
            
            DateTime fechaDesde= dtpFechaDesde.Value;
            DateTime fechaHasta= dtpFechaHasta.Value;
            
            List<RangoFechas> lista = UtilDateTime.getRangoByDias(fechaDesde, fechaHasta, 28);

            foreach(RangoFechas rango in lista){
            
            
            string response = _afiphttp.getReporteGarantias(String.Format("{0:dd/MM/yyyy}", rango.Desde),
                                String.Format("{0:dd/MM/yyyy}", rango.Hasta));
            // A null response is reported with the engine's respuesta object; a non-null response
            // with an error code is skipped without a message.
            if (response != null)
            {
                ParserXml parser = new ParserXml();
                ParseMsg msg=parser.HasError(response);
                if(msg.codigo==0){
                    List<Garantia> lstGarantias = parser.parseXmlGarantia(response);
                    if (lstGarantias.Count > 0)
                    {
                        string path = Configuracion.getCarpetaDestino();
                        string filename = HelperString.getTimestamp(DateTime.Now) + ".GARANTIAS";
                        string pathFile = Path.Combine(path, filename);
                        StreamWriter sw = new StreamWriter(pathFile);
                        foreach (Garantia item in lstGarantias)
                        {
                            // Line layout is nro, tipo, then estado and descEstado joined by a
                            // hyphen in one column.
                            sw.WriteLine(item.nro + "\t" + item.tipo + "\t" + item.estado + "-" + item.descEstado);
                        }
                        sw.Close();
                    }
                }
             }
                else
                {
                    MessageBox.Show("Se produjo un error al descargar los estados de las garantias: " + _afiphttp.respuesta);
                }

                // esperar 700 milisegundos
                System.Threading.Thread.Sleep(700);

            }
            txtCuitImpoExpo.Enabled = true;
            btnEstados.Enabled = true;
            btnReintegros.Enabled = true;
            btnGarantias.Enabled = true;
        
        }

        /// <summary>
        /// Each non-empty line of txtCuitImpoExpo is sent as the first argument of
        /// getReportesBeneficioExportacion for every date range. This makes lines × ranges
        /// requests, each followed by a 700 ms pause.
        /// </summary>
        private void btnReintegros_Click(object sender, EventArgs e)
        {
            txtCuitImpoExpo.Enabled = false;
            btnEstados.Enabled = false;
            btnReintegros.Enabled = false;
            btnGarantias.Enabled = false;

            if (txtCuitImpoExpo.Text.Trim().Length > 0)
            {
                string Declaraciones = txtCuitImpoExpo.Text;
                string[] valores = Declaraciones.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string declaracion in valores)
                {
                    DateTime fechaDesde = dtpFechaDesde.Value;
                    DateTime fechaHasta = dtpFechaHasta.Value;
                    List<RangoFechas> lista = UtilDateTime.getRangoByDias(fechaDesde, fechaHasta, 28);
                    foreach (RangoFechas rango in lista)
                    {


                        string response = _afiphttp.getReportesBeneficioExportacion(declaracion, String.Format("{0:dd/MM/yyyy}", rango.Desde),
                                String.Format("{0:dd/MM/yyyy}", rango.Hasta));
                        if (response != null)
                        {
                            ParserXml parser = new ParserXml();
                            ParseMsg msg = parser.HasError(response);
                            if (msg.codigo == 0)
                            {
                                List<BeneficioExportacion> lstReintegros = parser.parseXmlBeneficioExportacion(response);
                                if (lstReintegros.Count > 0)
                                {
                                    string path = Configuracion.getCarpetaDestino();
                                    string filename = HelperString.getTimestamp(DateTime.Now) + ".REINTEGROS";
                                    string pathFile = Path.Combine(path, filename);
                                    StreamWriter sw = new StreamWriter(pathFile);
                                    foreach (BeneficioExportacion item in lstReintegros)
                                    {
                                        // All spaces are removed from estReintegro, so a value "X
                                        // Y" is written as "XY".
                                        sw.WriteLine(item.declaracion + "\t" + item.estReintegro.Replace(" ", ""));
                                    }
                                    sw.Close();
                                }
                            }
                            else
                            {
                                MessageBox.Show(msg.mensaje);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Se produjo un problema al obtener los beneficios de Exportarción: "+_afiphttp.respuesta.Message);
                        }
                        // esperar 700 milisegundos
                        System.Threading.Thread.Sleep(700);

                    }
                }
            }
            else
            {
                MessageBox.Show("Ingrese el cuit del importador exportador");
            }
            txtCuitImpoExpo.Enabled = true;
            btnEstados.Enabled = true;
            btnReintegros.Enabled = true;
            btnGarantias.Enabled = true;

        }

        /// <summary>
        /// Fetches the DJAI tracking report for one identifier and writes each parsed entry as
        /// identifier, officialization date and expiry date. The file is created even when the
        /// parsed list is empty.
        /// </summary>
        private void generarFileVencimientos(String djai) { 
                        // Ejemplo de uso método de seguimiento djai
                string response = _afiphttp.getReporteEstadoDjai(djai);

                string path = Configuracion.getCarpetaDestino();
                string filename = HelperString.getTimestamp(DateTime.Now)+".VENCIMIENTO";
                string pathFile = Path.Combine(path, filename);

                ParserXml parser = new ParserXml();
                List<SeguimientoDjai> lista = parser.parseXmlSeguimientoDjai(response);
                StreamWriter sw = new StreamWriter(pathFile);

                foreach (SeguimientoDjai item in lista)
                {
                    sw.WriteLine(item.iddtext + "\t" + item.fec_oficializa + "\t" + item.fec_vencimiento);
                }
                sw.Close();
        
        }
        /// <summary>
        /// Lets a single DJAI be queried directly from txtDjai, outside the state flow.
        /// </summary>
        private void btnVencimiento_Click(object sender, EventArgs e)
        {
            generarFileVencimientos(txtDjai.Text);
        }

        /// <summary>
        /// Success enables the report buttons at once, but the enableButtons call that follows
        /// resets them from LoginReportes.
        /// </summary>
        private void btnEnviarCaptcha_Click(object sender, EventArgs e)
        {
            btnEnviarCaptcha.Enabled = false;
            if (_afiphttp.sendCaptcha(txtCaptcha.Text))
            {
                btnEstados.Enabled = true;
                btnGarantias.Enabled = true;
                btnReintegros.Enabled = true;
            }
            else
            {
                MessageBox.Show(_afiphttp.respuesta.Code+" "+_afiphttp.respuesta.Message);
            }
            enableButtons();
            btnEnviarCaptcha.Enabled = true;
        }

       
        /// <summary>
        /// Starts soporte.exe, resolved from the working directory, passes its own name as the
        /// argument, and waits for it to exit. Output and error are redirected and read
        /// asynchronously so the child cannot stall on a full pipe while WaitForExit blocks the
        /// form. A start failure such as a missing file is shown in a message box.
        /// </summary>
        private void btnProcesar_Click(object sender, EventArgs e)
        {
            try
            {

                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = "soporte.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.Arguments = "soporte.exe"; // parameter 
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();
                proc.WaitForExit();
                proc.Close();
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }

    }

}
