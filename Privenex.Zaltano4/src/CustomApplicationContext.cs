using System;
using System.Linq;
using System.Windows.Forms;
using Privenex.Zaltano4.Forms;
using static Privenex.Zaltano4.Util;

namespace Privenex.Zaltano4
{
    /// <summary>
    /// Drives startup: login, then company choice, then update, then the main window. Each form
    /// becomes MainForm in turn, and its closing decides what opens next.
    /// </summary>
    public class CustomApplicationContext : ApplicationContext
    {
        /// <summary>
        /// When true, closing the main window reopens login instead of exiting.
        /// </summary>
        public bool CerrandoSesion { get; private set; }

        public CustomApplicationContext() : base(new LoginForm())
        {
        }

        /// <summary>
        /// Indica a <see cref="CustomApplicationContext"/> que se desea cerrar la sesión actual.
        /// </summary>
        public void CerrarSesion()
        {
            CerrandoSesion = true;
            // The flag must already be set here, because closing MainForm raises OnMainFormClosed,
            // which reads it.
            MainForm.Close();
        }

        /// <summary>
        /// base.OnMainFormClosed ends the message loop, so it is called only when no next form is
        /// opened. Each next form is assigned to MainForm before Show, which keeps the context
        /// alive.
        /// </summary>
        protected override async void OnMainFormClosed(object sender, EventArgs e)
        {
            // Si es ha cerrado el inicio de sesión
            if (sender is LoginForm)
            {
                // Si no se ha ingresado ningún usuario, finalizar
                if (Program.UsuarioActual == null)
                {
                    // With no current user there is nothing to continue with, so the whole
                    // application exits.
                    Application.Exit();
                }
                else
                {
                    // Si no tiene ninguna asociada, volver al inicio de sesión
                    if (!Program.UsuarioActual.Empresas.Any())
                    {
                        MessageBox.Show("Este usuario no tiene empresas asociadas.", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        await Program.CerrarSesion();
                        // The session is closed before a new login form is created.
                        MainForm = new LoginForm();
                        MainForm.Show();
                    }
                    else
                    {
                        // Si tiene sólo una, abrir el formulario de actualización
                        if (Program.UsuarioActual.Empresas.Count() == 1)
                        {
                            // With a single company, it is chosen without asking the user.
                            Program.UsuarioActual.EmpresaActual = Program.UsuarioActual.Empresas.First();
                            MainForm = new UpdateForm();
                            MainForm.Show();
                        }
                        // Si tiene más de una, elegir empresa
                        else
                        {
                            var result = SeleccionarEmpresaForm.Mostrar();
                            // Si se ha seleccionado una,
                            if (result.Resultado == DialogResult.OK)
                            {
                                // Abrir el formulario de actualización
                                Program.UsuarioActual.EmpresaActual = result.Empresa;
                                MainForm = new UpdateForm();
                                MainForm.Show();
                            }
                            // Si no, finalizar
                            else
                            {
                                base.OnMainFormClosed(sender, e);
                            }
                        }
                    }
                }
            }

            // Si se ha cerrado otro formulario
            else
            {
                // Mostrar el formulario principal si la actualización de datos ha terminado bien
                if(sender is UpdateForm{DialogResult: DialogResult.OK})
                {
                    MainForm = new MainForm();
                    MainForm.Show();
                }

                // Volver al formulario de inicio de sesión si se quiere cerrar la sesión
                else if (CerrandoSesion)
                {
                    // Reset here, so the next close of a main window exits unless logout is
                    // requested again.
                    CerrandoSesion = false;
                    MainForm = new LoginForm();
                    MainForm.Show();
                }
                else
                {
                    base.OnMainFormClosed(sender, e);
                }
            }
        }
    }
}
