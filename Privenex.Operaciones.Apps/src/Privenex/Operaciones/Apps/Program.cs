/*
 * Starts the Windows Forms application as a single instance. It passes three gates before showing
 * frmmain: a named mutex, a license check through a COM component, and an update check. Main holds
 * the mutex and calls ValidateNewVersion, which first asks UpdateSql about the database version
 * read from Version. It then compares the running assembly version with the one parsed from the
 * update XML, using hasNewVersion. A false result from either check exits without running the main
 * form, and any exception on this path is logged and reported as a license component failure.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Operaciones.Apps.Main;
using Privenex.Util.LiveUpdate;
using Privenex.Operaciones.Datos.DA;
using System.Reflection;

namespace Privenex.Operaciones.Apps
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool mutexCreated = false;
            // Requests initial ownership of a machine-wide name. mutexCreated comes back false
            // when another process already created it, so a second launch goes to the else branch
            // and does not start.
            System.Threading.Mutex mtx = new System.Threading.Mutex(true, "PrivenexOperacionesApp", out mutexCreated);
            if (mutexCreated)
            {
                    try
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        bool result;

                        // Finds the license component by ProgID and calls csys_validate
                        // late-bound. If the component cannot be resolved or created, the failure
                        // lands in the catch, which is why that message speaks of the license
                        // component.
                        Type myComponent = Type.GetTypeFromProgID("alphadll2.cls_main");

                        object myComObj = Activator.CreateInstance(myComponent);

                        result = (bool)myComponent.InvokeMember("csys_validate",
                                                                BindingFlags.InvokeMethod,
                                                                null,
                                                                myComObj,
                                                                new object[] { "15" });

                        if (!result)
                        {
                            Application.Exit();
                            return;
                        }

                        // Runs only after the license check passes. A false result means either
                        // the database update did not succeed or the user chose to install a newer
                        // version.
                        if (!ValidateNewVersion())
                        {
                            Application.Exit();
                            return;
                        }
                        
                        Application.Run(new frmmain());
                    }
                    catch (System.Exception ex)
                    {
                        MyLog.getLog().Error(ex.ToString());
                        MessageBox.Show("No se puede crear una instancia del componente para validar la licencia.", "Privenex Seti.");
                        Application.Exit();
                    }

                    mtx.ReleaseMutex();
               }
               else
                    {
                        MessageBox.Show("Privenex Consulta MOA se encuentra abierto. Por favor cierre la aplicación. ", "Privenex Consulta MOA.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
        }

        private static bool hasNewVersion(String actualVersion, String newVersion)
        {
            string[] CharArray = actualVersion.Split(new Char[] { '.' });
            string[] CharArray2 = newVersion.Split(new Char[] { '.' });

            if (Convert.ToInt32(CharArray[0]) != Convert.ToInt32(CharArray2[0]))
            {
                return Convert.ToInt32(CharArray[0]) < Convert.ToInt32(CharArray2[0]);
            }
            else
                if (Convert.ToInt32(CharArray[1]) != Convert.ToInt32(CharArray2[1]))
                {
                    return Convert.ToInt32(CharArray[1]) < Convert.ToInt32(CharArray2[1]);
                }
                else
                    if (Convert.ToInt32(CharArray[2]) != Convert.ToInt32(CharArray2[2]))
                    {
                        return Convert.ToInt32(CharArray[2]) < Convert.ToInt32(CharArray2[2]);
                    }
                    else
                        if (Convert.ToInt32(CharArray[3]) < Convert.ToInt32(CharArray2[3]))
                        {
                            return true;
                        }
                        else
                            return false;
        }

        public static bool ValidateNewVersion()
        {
            UpdateSql updateSql = new UpdateSql();
            Privenex.Operaciones.Datos.DA.Version v =  new Privenex.Operaciones.Datos.DA.Version();

            int versionSql = v.getVersion();

            // A true result from getFrmUpdate is treated as a failed database update and blocks
            // startup.
            if (updateSql.getFrmUpdate(versionSql, "PrivenexOperaciones"))
            {
                MessageBox.Show("El sistema  no se iniciará, no se pudo actualizar la base de datos. ", "Actualizacion Base De Datos PrivenexOperaciones", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            Update update = new Update();
            update.Folder = "Privenex.Operaciones.Consulta";
            update.loadXmlFromUrl();
            FileXmlUpdate fileXmlUpdate = update.parseXml();

            // Version.ToString() yields all four parts, which hasNewVersion indexes.
            String actualVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // When parsing gives no update description (null), startup continues without any
            // prompt.
            if (fileXmlUpdate != null)
            {
                if (hasNewVersion(actualVersion, fileXmlUpdate.Newversion))
                {
                    if (MessageBox.Show("Se encuentra disponible la nueva versión " + fileXmlUpdate.Newversion + " del Consulta MOA. ¿Desea actualizar ahora?", "Update Consulta MOA.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Opens the download address and stops startup so the new version can be
                        // installed. Declining the prompt falls through to return true.
                        Helper.executeIExplore(fileXmlUpdate.Url);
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
    }
}
