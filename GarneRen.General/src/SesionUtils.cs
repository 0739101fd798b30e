/*
 * Holds one shared session object for the application: the logged-in user, references to the open
 * forms, and app-wide values such as assembly, version, data folder path and company. Callers
 * reach it only through Instancia, so whatever one part of the program sets here is seen by every
 * other part.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Formularios;
using System;
using System.Reflection;
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General
{
    public class SesionUtils
    {
        static SesionUtils instancia;

        /// <summary>
        /// The constructor is private so Instancia is the only way to get an object, and it creates
        /// ParametrosCargandoVentana so that property is not null on first use.
        /// </summary>
        private SesionUtils()
        {
            //Parametros
            ParametrosCargandoVentana = new ParametrosCargandoVentana();
        }

        public static SesionUtils Instancia
        {
            get
            {
                if (instancia == null)
                {
                    instancia = new SesionUtils();
                }

                return instancia;
            }
        }

        public UtilidadesUsuario UsuarioLogueado { get; set; }

        public frmUtilidadesLogin frmLogin { get; set; }

        public frmUtilidadesPrincipal frmPrincipal { get; set; }

        public frmCargandoVentana frmCargandoVentana { get; set; }

        public frmUtilidadesOK frmUtilidadesOK { get; set; }

        public frmUtilidadesAccesoConfiguracion frmUtilidadesAccesoConfiguracion { get; set; }

        public bool PantallaLogin { get; set; }

        public Assembly AssemblyAplicacion { get; set; }

        public string Version { get; set; }

        public string RutaCarpetaDatosAplicacion { get; set; }

        public EmpresaAplicacionEnum EmpresaAplicacion { get; set; }

        public ParametrosCargandoVentana ParametrosCargandoVentana { get; set; }

        public bool ConexionOtroUsuario { get; set; }
    }
}
