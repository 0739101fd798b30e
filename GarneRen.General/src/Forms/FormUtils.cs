using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Sesion;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace GarneRen.General.Forms
{
    /// <summary>
    /// Windows Forms helpers. Most of them work on the form stored in
    /// SesionUtils.Instancia.frmPrincipal, so they must run on the UI thread after that form is
    /// set.
    /// </summary>
    public static class FormUtils
    {
        /// <summary>
        /// Muestra un formulario hijo en un formulario padre.
        /// </summary>
        /// <param name="frmPadre">Formulario padre.</param>
        /// <param name="frmHijo">Formulario hijo.</param>
        public static void MostrarForm(Form frmPadre, Form frmHijo)
        {
            // frmPadre must already have IsMdiContainer set, or setting MdiParent throws.
            frmHijo.MdiParent = frmPadre;
            frmHijo.AutoScroll = true;
            frmHijo.FormBorderStyle = FormBorderStyle.None;
            frmHijo.ControlBox = false;
            frmHijo.MaximizeBox = false;
            frmHijo.MinimizeBox = false;
            frmHijo.ShowIcon = false;
            frmHijo.Text = "";
            // Dock Fill together with no border makes the child look embedded in the parent rather
            // than like a separate window.
            frmHijo.Dock = DockStyle.Fill;
            frmHijo.WindowState = FormWindowState.Normal;
            frmHijo.Show();
            return;
        }
        /// <summary>
        /// Busca un formulario en el ensamblado de la aplicacion.
        /// </summary>
        /// <param name="Nombre">Nombre del formulario.</param>
        /// <returns>Retorna el formulario.</returns>
        public static Form ObtenerForm(string Nombre)
        {
            //Get current assembly
            Assembly assembly = Assembly.GetExecutingAssembly();

            //Get all types in the assembly.
            Type[] myTypes = assembly.GetTypes();

            //Loop through the types 
            foreach (Type myType in myTypes)
            {
                // This matches only types whose direct base is named "Form". A form that inherits
                // from another custom form is never found. BaseType is null for interfaces and
                // System.Object, so such a type in the assembly throws here.
                if (myType.BaseType.Name == "Form")
                {
                    // The match ignores case and surrounding spaces on both sides. A null Nombre
                    // throws.
                    if (myType.Name.Trim().ToUpper() == Nombre.Trim().ToUpper())
                    {
                        // The form needs a public parameterless constructor. Each call returns a
                        // new instance.
                        return (Form)Activator.CreateInstance(myType);
                    }
                }
            }
            // Null means no match, so callers must check for it.
            return null;
        }

        /// <summary>
        /// Busca un formulario en el ensamblado principal de la aplicacion.
        /// </summary>
        /// <param name="Nombre">Nombre del formulario.</param>
        /// <returns>Retorna el formulario.</returns>
        public static Form ObtenerFormAplicacion(string Nombre)
        {
            //Get all types in the assembly.
            Type[] myTypes = SesionUtils.Instancia.AssemblyAplicacion.GetTypes();

            //Loop through the types 
            foreach (Type myType in myTypes)
            {
                // This uses the same direct-base rule as ObtenerForm, but searches the calling
                // application's assembly saved at startup. It fails if AssemblyAplicacion has not
                // been set yet.
                if (myType.BaseType.Name == "Form")
                {
                    if (myType.Name.Trim().ToUpper() == Nombre.Trim().ToUpper())
                    {
                        return (Form)Activator.CreateInstance(myType);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Muestra un panel de carga en el control indicado.
        /// </summary>
        /// <param name="Control">Control de la aplicación.</param>
        public static void MostrarCargando(Control Control)
        {
            Panel panelCargando = new Panel();
            panelCargando.Name = "UtilidadespanelCargando";
            // The panel's size is fixed now and does not follow later resizes of Control.
            panelCargando.Width = Control.Width;
            panelCargando.Height = Control.Height;
         
            if (SesionUtils.Instancia.EmpresaAplicacion == EmpresaAplicacionEnum.Peltetor)
            {
                Formularios.frmCargandoPeltetor frmCarga = new Formularios.frmCargandoPeltetor();
                // TopLevel must be false before the form can be added as a child control.
                frmCarga.TopLevel = false;
                frmCarga.Width = panelCargando.Width;
                frmCarga.Height = panelCargando.Height;
                panelCargando.Controls.Add(frmCarga);
                frmCarga.Show();
            }
            else
            {
              Formularios.frmCargando frmCarga = new Formularios.frmCargando();
              frmCarga.TopLevel = false;
              frmCarga.Width = panelCargando.Width;
              frmCarga.Height = panelCargando.Height;
              panelCargando.Controls.Add(frmCarga);
              frmCarga.Show();
            }

            //Agregar panel al formulario.
            Control.Controls.Add(panelCargando);

            //Buscar el panel.
            foreach (Control ControlFormHijo in Control.Controls)
            {
                // Every panel with this name is brought forward, including ones left by earlier
                // calls that were never hidden.
                if (ControlFormHijo.Name == "UtilidadespanelCargando")
                {
                    //Mostrar panel al frente.
                    ControlFormHijo.BringToFront();
                }
            }
        }
        /// <summary>
        /// Oculta el panel de carga en el control indicado.
        /// </summary>
        /// <param name="Control">Control de la aplicación donde se encuentra el panel de carga.</param>
        public static void OcultarCargando(Control Control)
        {
            // The panels are collected into an array first, so removing them from Controls does
            // not disturb the enumeration.
            foreach (Control ControlPanel in Control.Controls.Find("UtilidadespanelCargando", false))
            {
                if (ControlPanel.Name == "UtilidadespanelCargando")
                {
                    Control.Controls.Remove(ControlPanel);  
                }
            }
        }

        /// <summary>
        /// <para>Muestra una ventana de carga al frente de la aplicacion.</para>
        /// <para>Esta se puede cerrar en cualquier lado con el metodo CerrarVentanaCargando.</para>
        /// </summary>
        /// <param name="Mensaje">Mensaje personalizado en la ventana de carga.</param>
        /// <param name="FuncionCancelar">Funcion a ejecutar al cancelar el proceso.</param>
        public static void MostrarVentanaCargando(string Mensaje = null, Entidades.ParametrosCargandoVentana.CancelarProceso FuncionCancelar = null)
        {
            //Apagar todos los controles del frmPrincipal.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                // Only direct children are disabled. The MDI child is only dimmed below.
                Control.Enabled = false;
            }

            //Apagar el form hijo si existe.
            if(SesionUtils.Instancia.frmPrincipal.HasChildren)
            {
                if(SesionUtils.Instancia.frmPrincipal.ActiveMdiChild != null)
                {
                    SesionUtils.Instancia.frmPrincipal.ActiveMdiChild.Opacity = 0.4;
                }
            }
            //Inicializar parametros de la ventana.
            SesionUtils.Instancia.ParametrosCargandoVentana = new Entidades.ParametrosCargandoVentana();
            // The cancel callback is kept in the session, and frmCargandoVentana reads it from
            // there.
            SesionUtils.Instancia.ParametrosCargandoVentana.FuncionCancelar = FuncionCancelar;

            //Instanciar ventana.
            Formularios.frmCargandoVentana frmCArgando = new Formularios.frmCargandoVentana(Mensaje);

            //Instanciar panel.
            Panel p = new Panel();
            p.Name = "UtilidadesPanelCargandoVentana";
            p.Anchor = AnchorStyles.None;
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Width = 618;
            p.Height = 320;
            // The panel is centered on the form's outer size, borders included, so it can sit
            // slightly off from the client area's center.
            p.Left = (SesionUtils.Instancia.frmPrincipal.Width - p.Width) / 2;
            p.Top = (SesionUtils.Instancia.frmPrincipal.Height - p.Height) / 2;
            // Calling BringToFront before the panel has a parent does nothing. The panel is added
            // last, which is where its stacking order really comes from.
            p.BringToFront();

            //Acomodar ventana en el panel id UtilidadesPanelCargandoVentana.
            frmCArgando.TopLevel = false;
            p.Controls.Add(frmCArgando);
            frmCArgando.Show();

            //Agregar panel a la ventana principal.
            SesionUtils.Instancia.frmPrincipal.Controls.Add(p);
        }

        /// <summary>
        /// Cierra la ventana de carga que se abrió anteriormente con el metodo MostrarVentanaCargando.
        /// </summary>
        public static void CerrarVentanaCargando()
        {
            //Prender todos los controles del frmPrincipal.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                Control.Enabled = true;
            }

            //Prender el form hijo si existe.
            if (SesionUtils.Instancia.frmPrincipal.HasChildren)
            {
                if (SesionUtils.Instancia.frmPrincipal.ActiveMdiChild != null)
                {
                    SesionUtils.Instancia.frmPrincipal.ActiveMdiChild.Opacity = 1;
                }
            }

            //Buscar el control por su id.
            Panel panel = null;

            // Only the last panel with this name is kept. If MostrarVentanaCargando ran twice, one
            // panel stays behind.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                if (Control.Name == "UtilidadesPanelCargandoVentana")
                {
                    panel = (Panel)Control;
                }
            }

            //Remover el control del frmPrincipal.
            if (panel != null)
            {
                SesionUtils.Instancia.frmPrincipal.Controls.Remove(panel);
            }
        }

        /// <summary>
        /// Actualiza el progreso y la descripcion de la barra de progreso de la ventana de carga.
        /// </summary>
        /// <param name="PorcentajeProgreso">Porcentaje del progreso.</param>
        /// <param name="DescripcionProgreso">Descripción del progreso.</param>
        public static void ActualizarProgreso(int PorcentajeProgreso, string DescripcionProgreso)
        {
            // MostrarVentanaCargando must have run first, or ParametrosCargandoVentana may be
            // null.
            SesionUtils.Instancia.ParametrosCargandoVentana.Progreso = PorcentajeProgreso;
            SesionUtils.Instancia.ParametrosCargandoVentana.DescripcionProgreso =  DescripcionProgreso;
        }

        public static void AumentarProgreso(int Aumento, string DescripcionProgreso)
        {
            // Progreso is nullable. The first increase starts from Aumento rather than adding to
            // null, which would stay null.
            if(SesionUtils.Instancia.ParametrosCargandoVentana.Progreso == null)
            {
                SesionUtils.Instancia.ParametrosCargandoVentana.Progreso = Aumento;
            }
            else
            {
                // No upper limit is applied, so repeated increases can go past 100.
                SesionUtils.Instancia.ParametrosCargandoVentana.Progreso = SesionUtils.Instancia.ParametrosCargandoVentana.Progreso + Aumento;
            }
            SesionUtils.Instancia.ParametrosCargandoVentana.DescripcionProgreso = DescripcionProgreso;
        }

        /// <summary>
        /// <para>Muestra una ventana de OK al frente de la aplicacion.</para>
        /// <para>Esta se puede cerrar en cualquier lado con el metodo CerrarVentanaOK.</para>
        /// </summary>
        /// <param name="Mensaje">Mensaje personalizado en la ventana.</param>
        public static void MostrarVentanaOK(string Mensaje = null)
        {
            //Apagar todos los controles del frmPrincipal.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                Control.Enabled = false;
            }

            //Apagar el form hijo si existe.
            if (SesionUtils.Instancia.frmPrincipal.HasChildren)
            {
                if (SesionUtils.Instancia.frmPrincipal.ActiveMdiChild != null)
                {
                    SesionUtils.Instancia.frmPrincipal.ActiveMdiChild.Opacity = 0.4;
                }
            }

            //Instanciar ventana.
            Formularios.frmUtilidadesOK frmOK = new Formularios.frmUtilidadesOK();

            //Instanciar panel.
            Panel p = new Panel();
            p.Name = "UtilidadesPanelVentanaOK";
            p.Anchor = AnchorStyles.None;
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Width = 512;
            p.Height = 270;
            p.Left = (SesionUtils.Instancia.frmPrincipal.Width - p.Width) / 2;
            p.Top = (SesionUtils.Instancia.frmPrincipal.Height - p.Height) / 2;
            p.BringToFront();

            //Acomodar ventana en el panel id UtilidadesPanelVentanaOK.
            frmOK.TopLevel = false;
            p.Controls.Add(frmOK);
            frmOK.Show();

            //Agregar panel a la ventana principal.
            SesionUtils.Instancia.frmPrincipal.Controls.Add(p);
        }

        /// <summary>
        /// Cierra la ventana que se abrió anteriormente con el metodo MostrarVentanaOK.
        /// </summary>
        public static void CerrarVentanaOK()
        {
            //Prender todos los controles del frmPrincipal.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                Control.Enabled = true;
            }

            //Prender el form hijo si existe.
            if (SesionUtils.Instancia.frmPrincipal.HasChildren)
            {
                if (SesionUtils.Instancia.frmPrincipal.ActiveMdiChild != null)
                {
                    SesionUtils.Instancia.frmPrincipal.ActiveMdiChild.Opacity = 1;
                }
            }

            //Buscar el control por su id.
            Panel panel = null;

            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                if (Control.Name == "UtilidadesPanelVentanaOK")
                {
                    panel = (Panel)Control;
                }
            }

            //Remover el control del frmPrincipal.
            if (panel != null)
            {
                SesionUtils.Instancia.frmPrincipal.Controls.Remove(panel);
            }
        }

        /// <summary>
        /// <para>Muestra una ventana de Error al frente de la aplicacion.</para>
        /// <para>Esta se puede cerrar en cualquier lado con el metodo CerrarVentanaError.</para>
        /// </summary>
        /// <param name="Mensaje">Mensaje personalizado en la ventana.</param>
        public static void MostrarVentanaError(string Mensaje = null)
        {
            //Apagar todos los controles del frmPrincipal.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                Control.Enabled = false;
            }
            // Unlike the OK and loading windows, the MDI child is not dimmed here. The main form
            // is set to full opacity instead.
            SesionUtils.Instancia.frmPrincipal.Opacity = 1;

            //Instanciar ventana.
            Formularios.frmUtilidadesError frmError = new Formularios.frmUtilidadesError();

            //Instanciar panel.
            Panel p = new Panel();
            p.Name = "UtilidadesPanelVentanaError";
            p.Anchor = AnchorStyles.None;
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Width = 512;
            p.Height = 270;
            p.Left = (SesionUtils.Instancia.frmPrincipal.Width - p.Width) / 2;
            p.Top = (SesionUtils.Instancia.frmPrincipal.Height - p.Height) / 2;
            p.BringToFront();

            //Acomodar ventana en el panel id UtilidadesPanelVentanaError.
            frmError.TopLevel = false;
            p.Controls.Add(frmError);
            frmError.Show();

            //Agregar panel a la ventana principal.
            SesionUtils.Instancia.frmPrincipal.Controls.Add(p);
        }

        /// <summary>
        /// Cierra la ventana que se abrió anteriormente con el metodo MostrarVentanaError.
        /// </summary>
        public static void CerrarVentanaError()
        {
            //Prender todos los controles del frmPrincipal.
            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                Control.Enabled = true;
            }

            //Restaurar la opacidad del frmPrincipal.
            SesionUtils.Instancia.frmPrincipal.Opacity = 1;

            //Buscar el control por su id.
            Panel panel = null;

            foreach (Control Control in SesionUtils.Instancia.frmPrincipal.Controls)
            {
                if (Control.Name == "UtilidadesPanelVentanaError")
                {
                    panel = (Panel)Control;
                }
            }

            //Remover el control del frmPrincipal.
            if (panel != null)
            {
                // Like the other close methods, this removes only one panel with this name.
                SesionUtils.Instancia.frmPrincipal.Controls.Remove(panel);
            }
        }

        /// <summary>
        /// Muestra el formulario de Cargando en el formualrio indicado.
        /// </summary>
        /// <param name="frmPadre">Formulario padre.</param>
        public static void MostrarFormCargando(Form frmPadre)
        {
            Formularios.frmCargandoFormulario frmHijo = new Formularios.frmCargandoFormulario();
            frmHijo.MdiParent = frmPadre;
            frmHijo.AutoScroll = true;
            frmHijo.FormBorderStyle = FormBorderStyle.None;
            frmHijo.ControlBox = false;
            frmHijo.MaximizeBox = false;
            frmHijo.MinimizeBox = false;
            frmHijo.ShowIcon = false;
            frmHijo.Text = "";
            frmHijo.Dock = DockStyle.Fill;
            frmHijo.WindowState = FormWindowState.Normal;
            frmHijo.Show();

            //Actualizar formulario.
            Application.DoEvents();

            return;
        }

        public static void CargarVersionArchivo(Form frm)
        {
            // Frame 1 is the caller of this method. If the JIT inlines the caller, or calls come
            // through another helper, the version may come from a different assembly.
            StackFrame frame = new StackFrame(1, true);
            MethodBase method = frame.GetMethod();
            // FileVersion comes from the file's resource, which can differ from the assembly
            // version used in CargarVersionEnsamblado. Each call appends again, so calling it
            // twice shows the version twice.
            frm.Text = frm.Text + " - " + FileVersionInfo.GetVersionInfo(method.Module.Assembly.Location).FileVersion;
        }
        
        public static void CargarVersionEnsamblado(Form frm)
        {
            StackFrame frame = new StackFrame(1, true);
            MethodBase method = frame.GetMethod();
            frm.Text = frm.Text + " - " + method.Module.Assembly.GetName().Version.ToString();
        }

        public static void IniciarAplicacionEscritorio(Form frmRedirigir, string Ejecutable, bool? Actualizar = null)
        {

            // GetCallingAssembly only works if this method is called straight from the
            // application's assembly. Inlining or an intermediate wrapper changes the result.
            string AssemblyName = System.Reflection.Assembly.GetCallingAssembly().GetName().Name;

            UtilidadesAplicacionEnum? Aplicacion = AplicacionUtils.ObtenerAplicacionEnum(AssemblyName); 

          
            SesionUtils.Instancia.AssemblyAplicacion = System.Reflection.Assembly.GetCallingAssembly();
            SesionUtils.Instancia.Version = System.Diagnostics.FileVersionInfo.GetVersionInfo(SesionUtils.Instancia.AssemblyAplicacion.Location).FileVersion;
            GarneRen.General.Sesion.SesionUtilidades.Assembly = System.Reflection.Assembly.GetCallingAssembly();
            GarneRen.General.Sesion.SesionUtilidades.Version = System.Diagnostics.FileVersionInfo.GetVersionInfo(SesionUtils.Instancia.AssemblyAplicacion.Location).FileVersion;
           
            // For an unknown assembly name the method returns without running any form. No log,
            // login or updater is set up.
            if (Aplicacion != null)
            {
                SesionUtils.Instancia.RutaCarpetaDatosAplicacion = AplicacionUtils.ObtenerRutaCarpetaDatos((UtilidadesAplicacionEnum)Aplicacion);

                //Inicializar log en la carpeta de adjuntos.
                ConfiguracionLog Configuracion = new ConfiguracionLog();
                // Logging is configured before any form is created, so the login and updater forms
                // can write to this folder.
                Configuracion.RutaCarpetaLogs = SesionUtils.Instancia.RutaCarpetaDatosAplicacion + @"/Logs/";
                LogsUtils.Configuracion = Configuracion;

                Formularios.frmUtilidadesLogin frmLogin  = new Formularios.frmUtilidadesLogin(frmRedirigir, (UtilidadesAplicacionEnum)Aplicacion, AssemblyName, null);
                // The updater gets the login form so that it can go on to it, and Application.Run
                // takes just one form.
                Formularios.Licencia.frmUtilidadesActualizacion frmActualizacion = new Formularios.Licencia.frmUtilidadesActualizacion(frmLogin, AssemblyName, Ejecutable, SesionUtils.Instancia.Version);
                Formularios.frmUtilidadesActualizacionTienda frmActualizacionTienda = new Formularios.frmUtilidadesActualizacionTienda();

                if(Actualizar == null || Actualizar == true)
                {
                    // The updater is looked for in the current working directory, not in the
                    // program's folder. Starting the program from another directory skips the
                    // update.
                    if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + @"/GarneRen.Actualizador.Escritorio.exe"))
                    {
                        Application.Run(frmActualizacion);
                    }
                    else
                    {
                        Application.Run(frmLogin);
                    }
                }
                else
                {
                    Application.Run(frmLogin);
                }
            }
        }
    }
}
