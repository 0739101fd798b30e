/*
 * Holds a user's account data together with the applications, roles, organizations, positions and
 * contact details loaded for it, and derives display strings and lookups from them. Most lookup
 * methods search two sources in a fixed order, the Persona's collections first and then the user's
 * direct ones, and return the first match or a fallback such as the key itself. The constructor
 * fills most lists, but Organizaciones and Contactos start null, so methods that read
 * Organizaciones test for null. Role and authorization checks walk Aplicaciones down to Roles and,
 * for authorization, to each role's Modulos and AccionesWeb.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using GarneRen.General.Entidades.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesUsuario
    {
        /// <summary>
        /// UserId is flagged as the identifier and hidden from lists; UserName below is shown.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
        public int UserId { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true)]
        public string UserName { get; set; }

        public string ImagenPerfilBase64 { get; set; }

        public List<UtilidadesAplicacion> Aplicaciones { get; set; }

        public List<UtilidadesCliente> Clientes { get; set; }

        public List<UtilidadesDespachante> Despachantes { get; set; }

        public List<UtilidadesImportadorExportador> ImportadoresExportadores { get; set; }

        public UtilidadesPersona Persona { get; set; }

        /// <summary>
        /// Left null by the constructor; the methods that read this user's Organizaciones check for
        /// null first.
        /// </summary>
        public List<UtilidadesOrganizacion> Organizaciones { get; set; }

        /// <summary>
        /// Also left null by the constructor, unlike most lists here.
        /// </summary>
        public List<UtilidadesUsuario> Contactos { get; set; }

        public List<UtilidadesPersonaPosicionOrganizacion> PosicionesOrganizacion { get; set; }

        public List<UtilidadesUsuarioPosicionOrganizacion> PosicionesUsuarioOrganizacion { get; set; }

        public bool Bank { get; set; }

        public string IdConexion { get; set; }

        public bool Compatibilidad { get; set; }

        public bool VeTareas { get; set; }

        public bool RealizaTareas { get; set; }

        public bool CargaUsuarios { get; set; }

        public bool PuedeAdministrar { get; set; }

        public bool AtiendeMesaAyuda { get; set; }

        public int MensajesNoVistos { get; set; }

        public string CuerpoMailRegistracion { get; set; }

        public List<string> Emails { get; set; }

        public DateTime? FechaConexion { get; set; }

        public DateTime? FechaConversacionActual { get; set; }

        public int? ConversacionActual_ServicioID { get; set; }

        public int? ConversacionActual_UserId { get; set; }

        public bool? ConversacionActual_Escribiendo { get; set; }

        public List<UtilidadesUsuarioAFIP> UsuariosAFIP { get; set; }

        public string CodigoUnicoIdentificacion { get; set; }

        public int? IdiomaID { get; set; }

        public ExtensionArchivoEnum? ExtensionArchivoImagenPerfil { get; set; }

        public int? ServicioID { get; set; }

        public string ServicioNombre { get; set; }

        public int? CreadoPorUserId { get; set; }

        public string CuitOrganizacionSeleccionada { get; set; }

        public bool? AccesoDrive { get; set; }

        public int AutoridadRegistroID { get; set; }

        public int? UserId_Peltetor { get; set; }

        public string ClavePrivadaWebApi { get; set; }

        public string ClaveEstaticaWebApi { get; set; }

        public WebUtils.AutenticacionUsuario AutenticacionUsuario { get; set; }

        /// <summary>
        /// Creates every collection except Organizaciones and Contactos, plus a blank Persona, so
        /// most methods can iterate a fresh instance without null checks.
        /// </summary>
        public UtilidadesUsuario()
        {
            Aplicaciones = new List<UtilidadesAplicacion>();
            Clientes = new List<UtilidadesCliente>();
            Despachantes = new List<UtilidadesDespachante>();
            ImportadoresExportadores = new List<UtilidadesImportadorExportador>();
            Persona = new UtilidadesPersona();
            Emails = new List<string>();
            UsuariosAFIP = new List<UtilidadesUsuarioAFIP>();
            PosicionesUsuarioOrganizacion = new List<UtilidadesUsuarioPosicionOrganizacion>();
            PosicionesOrganizacion = new List<UtilidadesPersonaPosicionOrganizacion>();
        }

        /// <summary>
        /// Copies ID, picture, username, names and last connection into an employee view. The
        /// PosicionesOrganizacion list is shared by reference, so changes made through either
        /// object affect both; with no Persona, Nombre and Apellido keep their defaults.
        /// </summary>
        public UtilidadesEmpleado ToUtilidadesEmpleado()
        {
            UtilidadesEmpleado U = new UtilidadesEmpleado();
            U.UserId = this.UserId;
            U.ImagenPerfilBase64 = this.ImagenPerfilBase64;
            U.Usuario = this.UserName;
            if (Persona != null)
            {
                U.Nombre = Persona.Nombre;
                U.Apellido = Persona.Apellido;
            }

            U.FechaUltimaConexion = this.FechaConexion;
            U.PosicionesOrganizacion = this.PosicionesOrganizacion;
            return U;
        }

        /// <summary>
        /// Looks for an application whose Proyecto equals the project name and that has a role with
        /// the given name; both comparisons ignore surrounding spaces and letter case. Every
        /// matching application is searched, not just the first.
        /// </summary>
        public bool TieneRol(string NombreRol, string Proyecto = null)
        {
            // Without an explicit project, the short name of the assembly that calls TieneRol is
            // used, so the answer depends on which assembly makes the call.
            if (Proyecto == null)
            {
                //Obtengo la dll que llama a la funcion.
                System.Reflection.Assembly loadedAssembly = System.Reflection.Assembly.GetCallingAssembly();
                //Obtengo le nombre de la dll que llama a la funcion
                string dllName = loadedAssembly.GetName().Name;
                Proyecto = dllName;
            }

            foreach (UtilidadesAplicacion Aplicacion in Aplicaciones)
            {
                if (Aplicacion.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper())
                {
                    foreach (UtilidadesRolAplicacion Rol in Aplicacion.Roles)
                    {
                        if (Rol.Nombre.Trim().ToUpper() == NombreRol.Trim().ToUpper())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Picks a display name in priority order: a non-blank ServicioNombre, else the Persona's
        /// Nombre and Apellido joined by one space, else UserName. If a Persona exists but both
        /// names are blank, UserName is used as well.
        /// </summary>
        public string ToStringDetallado()
        {
            String Salida = "";

            if (this.ServicioNombre != null && this.ServicioNombre.Trim() != "")
            {
                Salida = this.ServicioNombre;
            }
            else if (Persona != null)
            {
                if (Persona.Nombre != null && Persona.Nombre.Trim() != "")
                {
                    Salida += Persona.Nombre;
                }

                if (Persona.Apellido != null && Persona.Apellido.Trim() != "")
                {
                    if (Salida.Trim() != "")
                        Salida += " ";
                    Salida += Persona.Apellido;
                }

                if (Salida.Trim() == "")
                {
                    Salida = this.UserName;
                }
            }
            else
            {
                Salida = this.UserName;
            }

            // Names of the form 'Anonimo_x' are cut to the part between the first and second
            // underscore, e.g. 'Anonimo_abc_2' becomes 'abc'.
            if (Salida.StartsWith("Anonimo_"))
            {
                try
                {
                    Salida = Salida.Split('_')[1];
                }
                catch (Exception)
                {

                }
            }

            return Salida;
        }

        /// <summary>
        /// Joins every legajo number of every Persona organization with ', ', e.g. [5, 8] and [12]
        /// give '5, 8, 12'; the result is empty when there is no Persona, no organizations or no
        /// numbers.
        /// </summary>
        public string ObtenerLegajos()
        {
            String Salida = "";
            if (this.Persona != null)
            {
                if (this.Persona.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in this.Persona.Organizaciones)
                    {
                        if (OrganizacionPersona.NumerosLegajo != null)
                        {
                            foreach (int NumeroLegajo in OrganizacionPersona.NumerosLegajo)
                            {
                                if (Salida != "")
                                {
                                    Salida += ", ";
                                }
                                Salida += NumeroLegajo.ToString();
                            }
                        }
                    }
                }
            }
            return Salida;
        }

        /// <summary>
        /// Joins organization names with ' | ', Persona organizations first and then the user's own
        /// list. Persona entries without Organizacion are skipped, and no deduplication is done, so
        /// an organization present in both lists appears twice.
        /// </summary>
        public string ObtenerOrganizaciones()
        {
            String Salida = "";
            if (this.Persona != null)
            {
                if (this.Persona.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in this.Persona.Organizaciones)
                    {
                        if (OrganizacionPersona.Organizacion == null)
                            continue;
                        if (Salida != "")
                        {
                            Salida += " | ";
                        }
                        Salida += OrganizacionPersona.Organizacion.Nombre;
                    }
                }
            }

            if (this.Organizaciones != null)
            {
                foreach (UtilidadesOrganizacion Organizacion in this.Organizaciones)
                {
                    if (Salida != "")
                    {
                        Salida += " | ";
                    }
                    Salida += Organizacion.Nombre;
                }
            }

            return Salida;
        }

        /// <summary>
        /// Matches the CUIT exactly, without trimming, first in the Persona's organizations and
        /// then in the user's own. A Persona match whose Organizacion is null does not end the
        /// search. If nothing matches, the CUIT itself is returned, so callers always get a
        /// displayable string.
        /// </summary>
        public string ObtenerNombreOrganizacion(string CUIT)
        {
            if (Persona != null)
            {
                if (Persona.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in Persona.Organizaciones)
                    {
                        if (OrganizacionPersona.CUIT == CUIT)
                        {
                            if (OrganizacionPersona.Organizacion != null)
                            {
                                return OrganizacionPersona.Organizacion.Nombre;
                            }
                        }
                    }
                }
            }

            if (this.Organizaciones != null)
            {
                foreach (UtilidadesOrganizacion Organizacion in this.Organizaciones)
                {
                    if (Organizacion.CUIT == CUIT)
                    {
                        return Organizacion.Nombre;
                    }
                }
            }

            return CUIT;
        }

        /// <summary>
        /// Returns the sub-organization name from the first position that has this ID and a loaded
        /// SubOrganizacion, trying PosicionesOrganizacion before PosicionesUsuarioOrganizacion.
        /// Falls back to the ID as text, e.g. 42 gives '42'.
        /// </summary>
        public string ObtenerNombreSuborganizacion(int ID)
        {
            if (this.PosicionesOrganizacion != null)
            {
                foreach (UtilidadesPersonaPosicionOrganizacion P in PosicionesOrganizacion)
                {
                    if (P.SubOrganizacionID == ID)
                    {
                        if (P.SubOrganizacion != null)
                        {
                            return P.SubOrganizacion.Nombre;
                        }
                    }
                }
            }

            if (this.PosicionesUsuarioOrganizacion != null)
            {
                foreach (UtilidadesUsuarioPosicionOrganizacion P in PosicionesUsuarioOrganizacion)
                {
                    if (P.SubOrganizacionID == ID)
                    {
                        if (P.SubOrganizacion != null)
                        {
                            return P.SubOrganizacion.Nombre;
                        }
                    }
                }
            }
            return ID.ToString();
        }

        /// <summary>
        /// Same search order and fallback as ObtenerNombreSuborganizacion, keyed on
        /// AreaOrganizacionID.
        /// </summary>
        public string ObtenerNombreArea(int ID)
        {
            if (this.PosicionesOrganizacion != null)
            {
                foreach (UtilidadesPersonaPosicionOrganizacion P in PosicionesOrganizacion)
                {
                    if (P.AreaOrganizacionID == ID)
                    {
                        if (P.AreaOrganizacion != null)
                        {
                            return P.AreaOrganizacion.Nombre;
                        }
                    }
                }
            }

            if (this.PosicionesUsuarioOrganizacion != null)
            {
                foreach (UtilidadesUsuarioPosicionOrganizacion P in PosicionesUsuarioOrganizacion)
                {
                    if (P.AreaOrganizacionID == ID)
                    {
                        if (P.AreaOrganizacion != null)
                        {
                            return P.AreaOrganizacion.Nombre;
                        }
                    }
                }
            }
            return ID.ToString();
        }

        /// <summary>
        /// Same search order and fallback as ObtenerNombreSuborganizacion, keyed on
        /// CargoOrganizacionID.
        /// </summary>
        public string ObtenerNombreCargo(int ID)
        {
            if (this.PosicionesOrganizacion != null)
            {
                foreach (UtilidadesPersonaPosicionOrganizacion P in PosicionesOrganizacion)
                {
                    if (P.CargoOrganizacionID == ID)
                    {
                        if (P.CargoOrganizacion != null)
                        {
                            return P.CargoOrganizacion.Nombre;
                        }
                    }
                }
            }

            if (this.PosicionesUsuarioOrganizacion != null)
            {
                foreach (UtilidadesUsuarioPosicionOrganizacion P in PosicionesUsuarioOrganizacion)
                {
                    if (P.CargoOrganizacionID == ID)
                    {
                        if (P.CargoOrganizacion != null)
                        {
                            return P.CargoOrganizacion.Nombre;
                        }
                    }
                }
            }
            return ID.ToString();
        }

        /// <summary>
        /// Builds organizations distinct by trimmed CUIT, adding Persona organizations first, so
        /// when both sources hold the same CUIT the Persona's object is kept. Persona entries
        /// without a loaded Organizacion are skipped. The objects themselves are added, not copies.
        /// </summary>
        public List<UtilidadesOrganizacion> ObtenerListaOrganizaciones()
        {
            List<UtilidadesOrganizacion> Salida = new List<UtilidadesOrganizacion>();

            if (this.Persona != null)
            {
                if (this.Persona.Organizaciones != null)
                {
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in this.Persona.Organizaciones)
                    {
                        bool Repetida = false;
                        foreach (UtilidadesOrganizacion Organizacion in Salida)
                        {
                            if (Organizacion.CUIT.Trim() == OrganizacionPersona.CUIT.Trim())
                            {
                                Repetida = true;
                            }
                        }
                        if (!Repetida && OrganizacionPersona.Organizacion != null)
                        {
                            Salida.Add(OrganizacionPersona.Organizacion);
                        }
                    }
                }
            }

            if (this.Organizaciones != null)
            {
                foreach (UtilidadesOrganizacion Organizacion in this.Organizaciones)
                {
                    bool Repetida = false;
                    foreach (UtilidadesOrganizacion Organziacion2 in Salida)
                    {
                        if (Organziacion2.CUIT.Trim() == Organizacion.CUIT.Trim())
                        {
                            Repetida = true;
                        }
                    }
                    if (!Repetida)
                    {
                        Salida.Add(Organizacion);
                    }
                }
            }

            return Salida;
        }

        /// <summary>
        /// Starts with the user's own Emails as they are, then appends each Persona email not
        /// already present, comparing trimmed and ignoring case. Duplicates inside Emails itself
        /// are kept; only Persona emails are filtered.
        /// </summary>
        public List<string> ObtenerListaEmails()
        {
            List<string> Salida = new List<string>();

            // Emails must not be null, since AddRange throws on a null argument; the constructor
            // creates it empty.
            Salida.AddRange(Emails);

            if (Persona != null)
            {
                foreach (string Email in Persona.Emails)
                {
                    bool Repetida = false;
                    foreach (string Email2 in Salida)
                    {
                        if (Email2.Trim().ToUpper() == Email.Trim().ToUpper())
                        {
                            Repetida = true;
                        }
                    }

                    if (!Repetida)
                    {
                        Salida.Add(Email);
                    }
                }
            }

            return Salida;
        }

        /// <summary>
        /// Returns the Persona's CodigoUnicoIdentificacion, or an empty string when there is no
        /// Persona or the value is null; the user's own CodigoUnicoIdentificacion property is not
        /// consulted.
        /// </summary>
        public string ObtenerCUIL()
        {
            String Salida = "";
            if (this.Persona != null)
            {
                if (this.Persona.CodigoUnicoIdentificacion != null)
                {
                    return this.Persona.CodigoUnicoIdentificacion;
                }
            }
            return Salida;
        }

        /// <summary>
        /// Connected means FechaConexion is less than three minutes before the local DateTime.Now:
        /// a connection 2 minutes ago gives true, 3 minutes or more gives false, and no date gives
        /// false. FechaConexion must be in local time for this comparison to hold.
        /// </summary>
        public bool EstaConectado()
        {
            bool Salida = false;
            if (FechaConexion.HasValue)
            {
                if ((DateTime.Now - FechaConexion.Value).TotalMinutes < 3)
                {
                    Salida = true;
                }
                else
                {
                    Salida = false;
                }
            }
            else
            {
                Salida = false;
            }
            return Salida;
        }

        /// <summary>
        /// Builds 'Nombre Apellido' (or UserName) and appends in brackets the legajo numbers of
        /// only those organizations of this user that the logged-in user also belongs to by trimmed
        /// CUIT, directly or through its Persona. UsuarioLogueado must not be null. Unlike
        /// ToStringDetallado, ServicioNombre and the 'Anonimo_' shortening are not applied.
        /// </summary>
        public string ToStringDetalladoOrganizacion(UtilidadesUsuario UsuarioLogueado)
        {
            String Salida = "";

            if (Persona != null)
            {
                if (Persona.Nombre != null && Persona.Nombre.Trim() != "")
                {
                    Salida += Persona.Nombre;
                }

                if (Persona.Apellido != null && Persona.Apellido.Trim() != "")
                {
                    if (Salida.Trim() != "")
                        Salida += " ";
                    Salida += Persona.Apellido;
                }

                if (Salida.Trim() == "")
                {
                    Salida = this.UserName;
                }

                if (Persona.Organizaciones != null)
                {
                    // Primero opens the bracket once, for the first organization that contributes
                    // numbers, and Prim suppresses the comma before the very first number.
                    // Example: legajos [10, 11] and [7] in two shared organizations give 'Nombre
                    // Apellido [10,11,7]'; with none shared, no brackets are added.
                    bool Primero = true;
                    foreach (UtilidadesOrganizacionPersona OrganizacionPersona in this.Persona.Organizaciones)
                    {
                        bool MostrarLegajo = false;
                        // A null Organizaciones on the logged-in user counts as empty; its Persona
                        // organizations are searched only if no direct match was found.
                        foreach (UtilidadesOrganizacion Organizacion in UsuarioLogueado.Organizaciones ?? new List<UtilidadesOrganizacion>())
                        {
                            if (Organizacion.CUIT.Trim() == OrganizacionPersona.CUIT.Trim())
                            {
                                MostrarLegajo = true;
                            }
                        }
                        if (!MostrarLegajo)
                        {
                            if (UsuarioLogueado.Persona != null)
                            {
                                if (UsuarioLogueado.Persona.Organizaciones != null)
                                {
                                    foreach (UtilidadesOrganizacionPersona OrganizacionPersonaLogueado in UsuarioLogueado.Persona.Organizaciones)
                                    {
                                        if (OrganizacionPersonaLogueado.CUIT.Trim() == OrganizacionPersona.CUIT.Trim())
                                        {
                                            MostrarLegajo = true;
                                        }
                                    }
                                }
                            }
                        }
                        if (MostrarLegajo)
                        {

                            if (OrganizacionPersona.NumerosLegajo != null)
                            {
                                if (OrganizacionPersona.NumerosLegajo.Count > 0)
                                {
                                    if (Primero)
                                    {
                                        Primero = false;
                                        Salida += " [";
                                    }

                                    bool Prim = Salida.EndsWith(" [");
                                    foreach (int NumeroLegajo in OrganizacionPersona.NumerosLegajo)
                                    {
                                        if (Prim)
                                        {
                                            Prim = false;
                                        }
                                        else
                                        {
                                            Salida += ",";
                                        }
                                        Salida += NumeroLegajo;
                                    }
                                }
                            }
                        }
                    }
                    // The bracket is closed only if it was opened.
                    if (!Primero)
                    {
                        Salida += "]";
                    }
                }
            }
            else
            {
                Salida = this.UserName;
            }

            return Salida;
        }

        /// <summary>
        /// Only the first application with the matching ID is checked; a user without an application
        /// with that ID is not authorized. Controller and action names are compared trimmed but
        /// case-sensitively.
        /// </summary>
        public bool TieneAutorizacion(string Controlador, string Accion, int AplicacionID)
        {
            if (Aplicaciones != null)
            {
                // The roles of that application are flattened, and each role's modules and web
                // actions are scanned until one matches; a null Aplicaciones yields false.
                foreach (UtilidadesRolAplicacion Rol in Aplicaciones.Where(A => A.ID == AplicacionID).Take(1).SelectMany(A => A.Roles))
                {
                    foreach (var Modulo in Rol.Modulos)
                    {
                        foreach (var Accion2 in Modulo.AccionesWeb)
                        {
                            if (Accion2.Controlador.Trim() == Controlador.Trim() && Accion2.Accion.Trim() == Accion.Trim())
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
