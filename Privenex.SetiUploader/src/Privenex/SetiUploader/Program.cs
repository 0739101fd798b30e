/*
 * Starts the application: a named mutex keeps it to one running instance, a COM licence component
 * must approve the start, and an update check may hand the user an update URL before the main form
 * runs. ValidateNewVersion uses hasNewVersion to compare the assembly version with the one from
 * the update description. Main exits when either the licence check or that update step returns
 * false. Any exception inside this sequence ends with the licence error message and exit.
 */
using System;
using System.Windows.Forms;
using Privenex.SetiUploader;
using Privenex.Util.Log;
using System.Reflection;
using System.Threading;
using Privenex.Util.LiveUpdate;

namespace Privenex.SetiUploader
{
    static class Program
    {

         private static Boolean hasNewVersion(String actualVersion, String newVersion)
        {
            char[] delimitador = {'.'};
            String[] arrayVersion = actualVersion.Split(delimitador);
            String[] arrayNewVersion = newVersion.Split(delimitador);
            //Son del tipo m1.m2.m3.b
            if (Convert.ToInt32(arrayVersion[0]) < Convert.ToInt32(arrayNewVersion[0]))
                return true;
            if (Convert.ToInt32(arrayVersion[0]) > Convert.ToInt32(arrayNewVersion[0]))
                return false;
            if (Convert.ToInt32(arrayVersion[1]) < Convert.ToInt32(arrayNewVersion[1]))
                return true;
            if (Convert.ToInt32(arrayVersion[1]) > Convert.ToInt32(arrayNewVersion[1]))
                return false;
            if (Convert.ToInt32(arrayVersion[2]) < Convert.ToInt32(arrayNewVersion[2]))
                return true;
            if (Convert.ToInt32(arrayVersion[2]) > Convert.ToInt32(arrayNewVersion[2]))
                return false;
            // Equal fourth parts fall through to false, so identical versions do not count as an
            // update.
            if (Convert.ToInt32(arrayVersion[3]) < Convert.ToInt32(arrayNewVersion[3]))
                return true;
            return false;
        }

         /// <summary>
         /// Returns false only when a newer version exists and the user chooses to update, after
         /// its URL is handed to Helper.executeIExplore. A missing update description, no newer
         /// version or a No answer all return true, so start-up continues.
         /// </summary>
         public static Boolean ValidateNewVersion()
         {
             Update up = new Update();
             up.Folder = "Privenex.SetiUploader";
             up.loadXmlFromUrl();
             FileXmlUpdate xmlF3101 = up.parseXml();
             string assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
             if (xmlF3101 != null)
             {
                 if (hasNewVersion(assemblyVersion, xmlF3101.Newversion))
                 {
                     //Me pregunto si desea actualizar...
                     if (MessageBox.Show("Se encuentra disponible la nueva versión " + xmlF3101.Newversion + " del Privenex Seti . ¿Desea actualizar ahora?",
                                         "Actulizar Privenex Seti.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                     {
                         Helper.executeIExplore(xmlF3101.Url);
                         return false;
                     }
                 }
             }
             else
             {
                 return true;
             }
             return true;
         }


        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
              bool winformsupdate = false;
            // The named mutex allows one running copy per session; createdNew is false when
            // another process already owns "PrivenexSeti".
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "PrivenexSeti", out winformsupdate);
            if (winformsupdate)
            {
                try //Chequear licencia....
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // If the ProgID is not registered, GetTypeFromProgID returns null and
                    // CreateInstance throws, which lands in the catch below with the licence
                    // message.
                    Type objectType1 = Type.GetTypeFromProgID("alphadll2.cls_main");
                    object Lic1 = Activator.CreateInstance(objectType1);
                    bool validacionExitosaLic = (bool)objectType1.InvokeMember("csys_validate", System.Reflection.BindingFlags.InvokeMethod, null, Lic1, new object[] { "10" });
                    if (!validacionExitosaLic)
                    {
                        Application.Exit();
                        return;
                    }
                    if (!ValidateNewVersion())
                    {
                        Application.Exit();
                        return;
                    }
                    // Blocks until the main form closes; the mutex is held for that whole time.
                    Application.Run(new Privenex.SetiUploader.frmMain());                                       
                }
                catch (Exception ex)
                {
                    MessageBox.Show("No se puede crear una instancia del componente para validar la licencia.", "Privenex Seti.");
                    MyLog.getLog().Debug("frmLogin_Load, Error en licencia. " + ex.Message);
                    Application.Exit();
                }

                mutex.ReleaseMutex();

            }
            else
            {
                // My app is already running, display a message box
                MessageBox.Show("Privenex Seti se encuentra abierto. Por favor cierre la aplicación. ",
                    "Privenex Seti.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
            }



        }
    }
}
