/*
 * Translates between the Events rows exchanged with a terminal and typed Evento objects. The
 * Generar methods write outgoing commands as NAME(arg,arg,...) text, together with a process id
 * and source and destination ids. ParsearEvents reads an incoming Description by its prefix,
 * builds the matching Evento subclass and copies the row's common fields onto it. The Evaluar
 * helpers classify a parsed Evento, and ObtenerVentanaRensatixEvents turns window events into
 * VentanaRensatix models. The reply builders turn a user's answer, or a skipped window, into a
 * LISTVIEW_CLICK, MESSAGEBOX_CLICK or INPUTBOX_ENTER description, and the string overload of
 * ObtenerRespuestaVentana reads such a description back into ids; no state is kept between calls.
 */
using Privenex.LanviTix.Modelo.RensatixModel.Eventos;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.Ventanas;
using Privenex.LanviTix.Modelo.Enum;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.LanviTix.Modelo.RensatixModel
{
    /// <summary>
    /// Static helpers only, so callers pass every row, window and answer in explicitly.
    /// </summary>
    public static class EventsUtils
    {
        #region "Generar Events"

        /// <summary>
        /// Builds a LOGIN command whose four text values are joined by commas with no escaping, so
        /// a comma inside any of them adds a field. Source and Destination must have values,
        /// because Nullable.Value throws InvalidOperationException when either is null.
        /// </summary>
        public static Events GenerarEventsLogin(string CuitAFIP, string PasswordToken, string CuitDespachante, string Aduana, long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "LOGIN(" + CuitAFIP + "," + PasswordToken + "," + CuitDespachante + "," + Aduana + ")";
            // Reading .Value here is what enforces that the nullable Source and Destination were
            // filled in by the caller.
            EventsGenerado.Source = Source.Value;
            EventsGenerado.Destination = Destination.Value;
            return EventsGenerado;
        }

        /// <summary>
        /// Same layout as GenerarEventsLogin but with the LOGIN_TITULAR prefix. ParsearEvents maps
        /// that prefix back to Evento_Login_Titular.
        /// </summary>
        public static Events GenerarEventsLoginTitular(string CuitAFIP, string PasswordToken, string CuitDespachante, string Aduana, long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "LOGIN_TITULAR(" + CuitAFIP + "," + PasswordToken + "," + CuitDespachante + "," + Aduana + ")";
            EventsGenerado.Source = Source.Value;
            EventsGenerado.Destination = Destination.Value;
            return EventsGenerado;
        }
        /// <summary>
        /// The description carries only the file id, for example FileID 42 gives "ARCHIVO(42)",
        /// which ParsearEvents reads back as Evento_Archivo.
        /// </summary>
        public static Events GenerarEventsInicioDestinacion(string Destinacion, int FileID, long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "ARCHIVO(" + FileID.ToString() + ")";
            EventsGenerado.Source = Source.Value;
            EventsGenerado.Destination = Destination.Value;
            return EventsGenerado;
        }
        /// <summary>
        /// Produces "CONVERSION_LICENCIA(destinacion,simi)". Here the fields are assigned in a
        /// different order, but the resulting Events is the same.
        /// </summary>
        public static Events GenerarEventsConversionLicencia(string Destinacion, string SIMI, long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.Description = "CONVERSION_LICENCIA(" + Destinacion + "," + SIMI + ")";
            EventsGenerado.Destination = Destination.Value;
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Source = Source.Value;
            return EventsGenerado;
        }

        /// <summary>
        /// For example, DespachoID 12 and IDDT "ABC" give "VALIDACION(12,ABC)"; ParsearEvents maps
        /// the VALIDACION( prefix to Evento_Validacion.
        /// </summary>
        public static Events GenerarEventsValidar(int DespachoID,string IDDT, long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "VALIDACION(" + DespachoID.ToString() + "," + IDDT + ")";
            EventsGenerado.Source = Source.Value;
            EventsGenerado.Destination = Destination.Value;
            return EventsGenerado;
        }
        /// <summary>
        /// Same shape as the validation command, with the OFICIALIZACION prefix, which
        /// ParsearEvents reads back as Evento_Oficializacion.
        /// </summary>
        public static Events GenerarEventsOficializar(int DespachoID, string IDDT, long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "OFICIALIZACION(" + DespachoID.ToString() + "," + IDDT + ")";
            EventsGenerado.Source = Source.Value;
            EventsGenerado.Destination = Destination.Value;
            return EventsGenerado;
        }
        /// <summary>
        /// Carries no arguments, so the description is always the fixed text "CANCELAR()".
        /// </summary>
        public static Events GenerarEventsCancelar(long? Source, long? Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "CANCELAR()";
            EventsGenerado.Source = Source.Value;
            EventsGenerado.Destination = Destination.Value;
            return EventsGenerado;
        }
        /// <summary>
        /// Unlike the earlier builders, this one takes plain long ids, so it cannot throw on a
        /// missing Source or Destination.
        /// </summary>
        public static Events GenerarEventsPreOficializacion(int DespachoID, string IDDT, long Source, long Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "PREOFICIALIZACION(" + DespachoID.ToString() + "," + IDDT + ")";
            EventsGenerado.Source = Source;
            EventsGenerado.Destination = Destination;
            return EventsGenerado;
        }
        /// <summary>
        /// Produces "TRANSFERIR(id)", for example "TRANSFERIR(7)", which ParsearEvents maps to
        /// Evento_Transferir.
        /// </summary>
        public static Events GenerarEventsTransferir(int DespachoID, long Source, long Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "TRANSFERIR(" + DespachoID.ToString() + ")";
            EventsGenerado.Source = Source;
            EventsGenerado.Destination = Destination;
            return EventsGenerado;
        }
        /// <summary>
        /// The login and password are written into the description in clear text. ParsearEvents
        /// masks any TELECARGA( description before logging it.
        /// </summary>
        public static Events GenerarEventsTelecarga(string CuitLogin, string Password, string CuitDespachante, long Source, long Destination, int ProcesoID)
        {
            Events EventsGenerado = new Events();
            EventsGenerado.ProcesoID = ProcesoID;
            EventsGenerado.Description = "TELECARGA(" + CuitLogin + "," + Password + "," + CuitDespachante + ")";
            EventsGenerado.Source = Source;
            EventsGenerado.Destination = Destination;
            return EventsGenerado;
        }
        #endregion
        #region "Parsear Evnets"
        /// <summary>
        /// Dispatches on the trimmed, upper-cased Description and returns null for an unknown
        /// prefix, after logging it. Most prefixes include the opening parenthesis, so "LOGIN("
        /// does not match "LOGIN_TITULAR(" and "WND_DOCUMENTOS(" does not match
        /// "WND_DOCUMENTOS_OK(". Parse failures in the fixed fields (int.Parse, float.Parse, a
        /// missing array index) propagate to the caller. Only the trailing Item and InputBoxID
        /// reads swallow their exceptions.
        /// </summary>
        public static Evento ParsearEvents(Events Events)
        {
            Evento Evento = null;
            // The normalized copy is used only for matching and for a few numeric reads. Titles,
            // messages and options are taken from the original Description, so they keep their
            // case.
            string DescriptionParaEvaluar = Events.Description.Trim().ToUpper();
            if (DescriptionParaEvaluar.StartsWith("RESULTADO_ARCHIVO("))
            {
                // The ")" is removed everywhere before parsing, for example
                // "RESULTADO_ARCHIVO(42)" gives 42. Non-numeric content throws FormatException.
                Evento = new Evento_Resultado_Archivo();
                ((Evento_Resultado_Archivo)Evento).LanviTix_DDTID = int.Parse(Events.Description.Replace("RESULTADO_ARCHIVO(", "").Replace(")", ""));
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_ARCHIVO_ERROR"))
            {
                // This prefix has no parenthesis and no parsed data; only the error flag is set.
                Evento = new Evento_Resultado_Archivo_Error();
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_CONVERSION_LICENCIA("))
            {
                // Parsed like RESULTADO_ARCHIVO: "RESULTADO_CONVERSION_LICENCIA(8)" gives
                // LanviTix_DDTID 8.
                Evento = new Evento_Resultado_ConversionLicencia();
                ((Evento_Resultado_ConversionLicencia)Evento).LanviTix_DDTID = int.Parse(Events.Description.Replace("RESULTADO_CONVERSION_LICENCIA(", "").Replace(")", ""));
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_CONVERSION_LICENCIA_ERROR("))
            {
                Evento = new Evento_Resultado_ConversionLicencia_Error();
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_VALIDACION("))
            {
                Evento = new Evento_Resultado_Validacion();
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_OFICIALIZACION("))
            {
                // Reads two comma fields from the upper-cased text. For example
                // "RESULTADO_OFICIALIZACION(15,ab12)" gives LanviTix_DDTID 15 and NroDespacho
                // "AB12", upper-cased. A missing second field throws IndexOutOfRangeException.
                Evento = new Evento_Resultado_Oficializacion();
                ((Evento_Resultado_Oficializacion)Evento).LanviTix_DDTID = int.Parse(DescriptionParaEvaluar.Replace("RESULTADO_OFICIALIZACION(", "").Replace(")", "").Split(',')[0]);
                ((Evento_Resultado_Oficializacion)Evento).NroDespacho = DescriptionParaEvaluar.Replace("RESULTADO_OFICIALIZACION(", "").Replace(")", "").Split(',')[1];
            }
            else if (DescriptionParaEvaluar.StartsWith("LOGIN_RESPONSE("))
            {
                Evento = new Evento_Login_Response();

            }
            else if (DescriptionParaEvaluar.StartsWith("LOGIN_RESPONSE_ERROR("))
            {
                // Only the first field is read as the numeric error code, for example
                // "LOGIN_RESPONSE_ERROR(3,...)" gives Codigo 3.
                Evento = new Evento_Login_Response_Error();
                ((Evento_Login_Response_Error)Evento).Codigo = int.Parse(DescriptionParaEvaluar.Replace("LOGIN_RESPONSE_ERROR(", "").Replace(")", "").Split(',')[0]);
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("LISTVIEW("))
            {
                Evento = new Evento_ListView();
                // Field layout after the prefix: 0 is the window id, 1 the title, 3 the
                // '|'-separated options, and from 4 on come buttons "Name|id" and a bare item
                // number. For example "LISTVIEW(5,Elegir,x,A|B|,Aceptar|1,7)" gives VentanaID 5,
                // options A and B, button Aceptar with id 1, and Item 7.
                string[] Parametros = Events.Description.Replace("LISTVIEW(","").Split(',');
                ((Evento_ListView)Evento).VentanaID = int.Parse(Parametros[0]);
                ((Evento_ListView)Evento).Titulo = Parametros[1];
                // A window titled ERROR, in any case or spacing, is marked as an error window.
                if (((Evento_ListView)Evento).Titulo.Trim().ToUpper() == "ERROR")
                {
                    ((Evento_ListView)Evento).EsVentanaError = true;
                }
                // Empty pieces are dropped, so a trailing '|' as in "A|B|" yields just two
                // options.
                string[] OpcionesArray = Parametros[3].Split('|');
                ((Evento_ListView)Evento).Opciones = OpcionesArray.Where(O => O.Trim() != "").ToList();
                // For an error window the raw options field is also kept as the error text, with
                // its '|' separators intact.
                if (((Evento_ListView)Evento).EsVentanaError)
                {
                    ((Evento_ListView)Evento).Error = Parametros[3];
                }
                // The last field still carries the closing ")", which is why each value below
                // strips it before parsing.
                for (int i = 4; i < Parametros.Length; i++)
                {
                    // Only fields containing '|' are buttons. For example "Cancelar|2)" gives
                    // Nombre "Cancelar" and ID 2.
                    if (Parametros[i].Contains("|"))
                    {
                        BotonVentanaRensatixEvents Boton = new BotonVentanaRensatixEvents();
                        Boton.Nombre = Parametros[i].Split('|')[0];
                        Boton.ID = int.Parse(Parametros[i].Split('|')[1].Replace(")", ""));
                        ((Evento_ListView)Evento).BotonesVentanaRensatix.Add(Boton);
                    }
                    else
                    {
                        // A field that is neither a button nor a number is ignored. Item then
                        // keeps its previous value, or whatever it had at construction.
                        try
                        {
                            ((Evento_ListView)Evento).Item= int.Parse(Parametros[i].Replace(")", ""));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else if (DescriptionParaEvaluar.StartsWith("MESSAGEBOX("))
            {
                Evento = new Evento_MessageBox();
                // Layout: 0 window id, 1 title, 2 message, 3 reply flag, then buttons and item
                // from 4 as in LISTVIEW. A comma inside the message shifts every later field.
                string[] parametros = Events.Description.Replace("MESSAGEBOX(", "").Split(',');
                ((Evento_MessageBox)Evento).VentanaID = int.Parse(parametros[0]);
                ((Evento_MessageBox)Evento).Titulo = parametros[1];
                ((Evento_MessageBox)Evento).Mensaje = parametros[2];
                // Only the exact value "1", after trimming, turns EnviarRespuesta off. Any other
                // value, including an empty one, leaves it on.
                string EnvioRespuestaStr = parametros[3];
                if (EnvioRespuestaStr.Trim() == "1")
                {
                    ((Evento_MessageBox)Evento).EnviarRespuesta = false;
                }
                else
                {
                    ((Evento_MessageBox)Evento).EnviarRespuesta = true;
                }
                
                // An ERROR title makes the message itself the error text.
                if (((Evento_MessageBox)Evento).Titulo.Trim().ToUpper()== "ERROR")
                {
                    ((Evento_MessageBox)Evento).EsVentanaError = true;
                    ((Evento_MessageBox)Evento).Error = ((Evento_MessageBox)Evento).Mensaje;
                }
                // Known refusal messages are also treated as error windows, even when the title is
                // not ERROR.
                if (EsMensajeError(((Evento_MessageBox)Evento).Mensaje))
                {
                    ((Evento_MessageBox)Evento).EsVentanaError = true;
                    ((Evento_MessageBox)Evento).Error = ((Evento_MessageBox)Evento).Mensaje;
                }
                // Same button and item loop as the LISTVIEW case, starting after the four fixed
                // fields.
                for (int i = 4; i < parametros.Length; i++)
                {
                    if (parametros[i].Contains("|"))
                    {
                        BotonVentanaRensatixEvents Boton = new BotonVentanaRensatixEvents();
                        Boton.Nombre = parametros[i].Split('|')[0];
                        Boton.ID= int.Parse(parametros[i].Split('|')[1].Replace(")", ""));
                        ((Evento_MessageBox)Evento).BotonesVentanaRensatix.Add(Boton);
                    }
                    else
                    {
                        try
                        {
                            ((Evento_MessageBox)Evento).Item = int.Parse(parametros[i].Replace(")", ""));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else if (DescriptionParaEvaluar.StartsWith("INPUTBOX("))
            {
                Evento = new Evento_InputBox();
                // Layout: 0 window id, 1 title, 2 prompt text, then buttons, with the input box id
                // second to last and the item number last. For example
                // "INPUTBOX(4,T,Ingrese,OK|1,9,20)" gives button OK with id 1, InputBoxID 9 and
                // Item 20.
                string[] Parametros = Events.Description.Replace("INPUTBOX(", "").Split(',');
                ((Evento_InputBox)Evento).VentanaID = int.Parse(Parametros[0]);
                ((Evento_InputBox)Evento).Titulo = Parametros[1];
                ((Evento_InputBox)Evento).Texto = Parametros[2];

                // The bound stops before the last field, so the item number is never taken as a
                // button. Bare numbers such as the input box id are skipped here.
                for (int i = 3; i < Parametros.Length-1; i++)
                {
                    if (Parametros[i].Contains("|"))
                    {
                        BotonVentanaRensatixEvents Boton = new BotonVentanaRensatixEvents();
                        Boton.Nombre = Parametros[i].Split('|')[0];
                        Boton.ID = int.Parse(Parametros[i].Split('|')[1].Replace(")", ""));
                        ((Evento_InputBox)Evento).BotonesVentanaRensatix.Add(Boton);
                    }
                }
                // Each trailing read has its own try, so a bad item number does not prevent
                // reading the input box id.
                try
                {
                    ((Evento_InputBox)Evento).Item = int.Parse(Parametros[Parametros.Length - 1].Replace(")", ""));
                }
                catch (Exception)
                {


                }
                // With fewer than two fields after the prefix, index Length-2 points at an earlier
                // field or goes out of range. The exception is swallowed either way.
                try
                {
                    ((Evento_InputBox)Evento).InputBoxID = int.Parse(Parametros[Parametros.Length - 2].Replace(")", ""));
                }
                catch (Exception)
                {

                }
            }
            else if (DescriptionParaEvaluar.StartsWith("INFO_MESSAGEBOX("))
            {
                Evento = new Evento_Info_MessageBox();
                // Reads the window id from field 0 and the message from field 2. Buttons are
                // collected from field 3 up to, but not including, the last field.
                string[] Parametros = Events.Description.Replace("INFO_MESSAGEBOX(", "").Split(',');
                ((Evento_Info_MessageBox)Evento).VentanaID = int.Parse(Parametros[0]);
                ((Evento_Info_MessageBox)Evento).Mensaje = Parametros[2];
                for (int i = 3; i < Parametros.Length-1; i++)
                {
                    if (Parametros[i].Contains("|"))
                    {
                        BotonVentanaRensatixEvents Boton = new BotonVentanaRensatixEvents();
                        Boton.Nombre = Parametros[i].Split('|')[0];
                        Boton.ID = int.Parse(Parametros[i].Split('|')[1].Replace(")", ""));
                        ((Evento_Info_MessageBox)Evento).BotonesVentanaRensatix.Add(Boton);
                    }
                }
            }
            else if (DescriptionParaEvaluar.StartsWith("PROGRESO("))
            {
                Evento = new Evento_Progreso();
                // Field 0 is parsed with float.Parse, which uses the current culture's number
                // format. For example "PROGRESO(50,Cargando)" gives 50 and "Cargando". Any text
                // after a further comma is dropped.
                string[] Parametros = Events.Description.Replace("PROGRESO(", "").Split(',');
                ((Evento_Progreso)Evento).Porcentaje = float.Parse(Parametros[0]);
                ((Evento_Progreso)Evento).Descripcion = Parametros[1].Replace(")","");
            }
            else if (DescriptionParaEvaluar.StartsWith("PROGRESO_ITEM("))
            {
                // The item number comes from the upper-cased text with every ")" removed, for
                // example "PROGRESO_ITEM(3)" gives 3.
                Evento = new Evento_Progreso_Item();
                ((Evento_Progreso_Item)Evento).NroItem =int.Parse(DescriptionParaEvaluar.Replace("PROGRESO_ITEM(", "").Replace(")", ""));
            }
            else if (DescriptionParaEvaluar.StartsWith("MESSAGEBOX_CLICK("))
            {
                // The click and enter echoes below are recognized by prefix only; no arguments are
                // parsed for them.
                Evento = new Evento_MessageBox_Click();
            }
            else if (DescriptionParaEvaluar.StartsWith("LISTVIEW_CLICK("))
            {
                Evento = new Evento_ListView_Click();
            }
            else if (DescriptionParaEvaluar.StartsWith("INPUTBOX_ENTER("))
            {
                Evento = new Evento_InputBox_Enter();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_DOCUMENTOS_OK("))
            {
                Evento = new Evento_Wnd_Documentos_OK();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_DOCUMENTOS("))
            {
                Evento = new Evento_Wnd_Documentos();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_DOCUMENTOS_ERROR("))
            {
                Evento = new Evento_Wnd_Documentos_Error();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_MANIFIESTO_BULTOS("))
            {
                Evento = new Evento_Wnd_Manifiesto_Bultos();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_MANIFIESTO_BULTOS_OK("))
            {
                Evento = new Evento_Wnd_Bultos_OK();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_MANIFIESTO_BULTOS_ERROR("))
            {
                Evento = new Evento_Wnd_Manifiesto_Bultos_Error();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_CERTIFICACION_PAC("))
            {
                Evento = new Evento_Wnd_Certificacion_Pac();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_CERTIFICACION_PAC_OK("))
            {
                Evento = new Evento_Wnd_Certificacion_Pac_OK();
            }
            else if (DescriptionParaEvaluar.StartsWith("WND_CERTIFICACION_PAC_ERROR("))
            {
                Evento = new Evento_Wnd_Certificacion_Pac_Error();
            }
            else if (DescriptionParaEvaluar.StartsWith("VALIDACION("))
            {
                // The outgoing commands built by the Generar methods map back to these Evento
                // types, again without reading their arguments.
                Evento = new Evento_Validacion();
            }
            else if (DescriptionParaEvaluar.StartsWith("ARCHIVO("))
            {
                Evento = new Evento_Archivo();
            }
            else if (DescriptionParaEvaluar.StartsWith("CONVERSION_LICENCIA("))
            {
                Evento = new Evento_Conversion_Licencia();
            }
            else if (DescriptionParaEvaluar.StartsWith("OFICIALIZACION("))
            {
                Evento = new Evento_Oficializacion();
            }
            else if (DescriptionParaEvaluar.StartsWith("TRANSFERIR("))
            {
                Evento = new Evento_Transferir();
            }
            else if (DescriptionParaEvaluar.StartsWith("LOGIN_TITULAR("))
            {
                Evento = new Evento_Login_Titular();
            }
            else if (DescriptionParaEvaluar.StartsWith("LOGIN("))
            {
                Evento = new Evento_Login();
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_PREOFICIALIZACION("))
            {
                Evento = new Evento_Resultado_PreOficializacion();
            }
            
            else if (DescriptionParaEvaluar.StartsWith("PREOFICIALIZACION"))
            {
                Evento = new Evento_PreOficializacion();
            }

            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_VALIDACION_ERROR("))
            {
                Evento = new Evento_Resultado_Validacion_Error();
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_OFICIALIZACION_ERROR("))
            {
                Evento = new Evento_Resultado_Oficializacion_Error();
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_PREOFICIALIZACION_ERROR("))
            {
                Evento = new Evento_Resultado_PreOficializacion_Error();
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_TRANSFERIR("))
            {
                Evento = new Evento_Resultado_Transferir();
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_TRANSFERIR_ERROR("))
            {
                Evento = new Evento_Resultado_Transferir_Error();
                Evento.EsError = true;
            }
            else if (DescriptionParaEvaluar.StartsWith("RESULTADO_TELECARGA"))
            {
                Evento = new Evento_Resultado_Telecarga();
            }
            else if (DescriptionParaEvaluar.StartsWith("ERROR("))
            {
                Evento = new Evento_Error();
                Evento.EsError = true;
            }
            // The row's identity, routing and timestamps are copied onto every recognized event,
            // whichever branch created it.
            if(Evento!=null)
            {
                Evento.ID = Events.ID;
                Evento.Source = Events.Source;
                Evento.Destination = Events.Destination;
                Evento.Inserted = Events.Inserted;
                Evento.Served = Events.Served;
                Evento.ProcesoID = Events.ProcesoID;
            }
            else
            {
                // TELECARGA( has no branch above, so it always reaches this log. Masking it keeps
                // the password that GenerarEventsTelecarga writes into the description out of the
                // log text.
                string DescriptionLog = DescriptionParaEvaluar.StartsWith("TELECARGA(") ? "TELECARGA(***)" : Events.Description;
                LogsUtils.Loguear("Evento Desconocido: "+DescriptionLog+". ID: "+Events.ID.ToString(), TipoLogEnum.Error, null, null, null, null);
            }
            return Evento;
        }
        #endregion
        #region "Evaluar Events"
        /// <summary>
        /// True for the nine types that ObtenerVentanaRensatixEvents can turn into a window model.
        /// Info message boxes, progress events and the _OK events are not counted as windows.
        /// </summary>
        public static bool EsVentana(Evento Evento)
        {
            if (Evento is Evento_ListView || Evento is Evento_MessageBox ||
                    Evento is Evento_InputBox || Evento is Evento_Wnd_Documentos ||
                    Evento is Evento_Wnd_Documentos_Error || Evento is Evento_Wnd_Manifiesto_Bultos 
                    || Evento is Evento_Wnd_Manifiesto_Bultos_Error || Evento is Evento_Wnd_Certificacion_Pac ||
                    Evento is Evento_Wnd_Certificacion_Pac_Error)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Only ListView and MessageBox events can be error windows, by the flag ParsearEvents set
        /// from the title or message. Every other type, and null, gives false.
        /// </summary>
        public static bool EsVentanaError(Evento Evento)
        {
            if (Evento is Evento_ListView)
            {
                if (((Evento_ListView)Evento).EsVentanaError)
                {
                    return true;
                }
            }
            else if (Evento is Evento_MessageBox)
            {
                if (((Evento_MessageBox)Evento).EsVentanaError)
                {
                    return true;
                }
            }
            else if (Evento is Evento_InputBox)
            {
                return false;
            }
            else if (Evento is Evento_Wnd_Documentos)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// The is checks also match any subclass of the listed types. Types such as
        /// Evento_Resultado_Transferir_Error are not listed by name, so they count only if they
        /// derive from a listed type.
        /// </summary>
        public static bool EsUltimoEvento(Evento Evento)
        {
            if (Evento is Evento_Resultado ||
                Evento is Evento_Resultado_Oficializacion
                || Evento is Evento_Resultado_Validacion || Evento is Evento_Resultado_Validacion_Error
                || Evento is Evento_Resultado_Oficializacion_Error ||
                Evento is Evento_Resultado_PreOficializacion_Error ||
                Evento is Evento_Error)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the sender of a successful login response. LOGIN_RESPONSE_ERROR( does not match
        /// this prefix, so it gives null like any other event.
        /// </summary>
        public static long? ObtenerTerminalLoginResponse(Events Events)
        {
            
            if (Events.Description.Trim().ToUpper().StartsWith("LOGIN_RESPONSE("))
            {
                return Events.Source;
            }
            return null;
        }
        /// <summary>
        /// Uses the same prefix test as ObtenerTerminalLoginResponse, so it is true exactly when
        /// that method returns the Source.
        /// </summary>
        public static bool EsLoginResponse(Events Events)
        {
            if (Events.Description.Trim().ToUpper().StartsWith("LOGIN_RESPONSE("))
            {
                return true;
            }

            return false;
        }
        #endregion
        #region "Modelo VentanaRensatixEvents"
        /// <summary>
        /// Maps a window event to its model, returning null for anything EsVentana rejects. The
        /// five fixed windows only get a constant title and carry no id from the event.
        /// </summary>
        public static VentanaRensatixEvents ObtenerVentanaRensatixEvents(Evento Evento)
        {
            if (Evento is Evento_ListView)
            {
                Evento_ListView EventoListView = (Evento_ListView)Evento;
                VentanaRensatix_ListView VentanaRensatix = new VentanaRensatix_ListView();
                VentanaRensatix.ID = EventoListView.VentanaID;
                VentanaRensatix.Titulo = EventoListView.Titulo;
                VentanaRensatix.EsVentanaError = EventoListView.EsVentanaError;
                VentanaRensatix.Opciones = EventoListView.Opciones;
                VentanaRensatix.Error = EventoListView.Error;
                VentanaRensatix.BotonesVentanaRensatix = EventoListView.BotonesVentanaRensatix;
                // The integer item is stored as text, so an item that was never parsed is passed
                // on as its default value's string.
                VentanaRensatix.Item = EventoListView.Item.ToString();
                return VentanaRensatix;
            }
            else if (Evento is Evento_MessageBox)
            {
                Evento_MessageBox EventoListView = (Evento_MessageBox)Evento;
                VentanaRensatix_MessageBox VentanaRensatix = new VentanaRensatix_MessageBox();
                VentanaRensatix.ID = EventoListView.VentanaID;
                VentanaRensatix.Titulo = EventoListView.Titulo;
                VentanaRensatix.Mensaje = EventoListView.Mensaje;
                VentanaRensatix.EsVentanaError = EventoListView.EsVentanaError;
                VentanaRensatix.Error = EventoListView.Error;
                VentanaRensatix.BotonesVentanaRensatix = EventoListView.BotonesVentanaRensatix;
                VentanaRensatix.Item = EventoListView.Item.ToString();
                return VentanaRensatix;
            }
            else if (Evento is Evento_InputBox)
            {
                Evento_InputBox EventoListView = (Evento_InputBox)Evento;
                VentanaRensatix_InputBox VentanaRensatix = new VentanaRensatix_InputBox();
                VentanaRensatix.ID = EventoListView.VentanaID;
                VentanaRensatix.Titulo = EventoListView.Titulo;
                VentanaRensatix.Texto = EventoListView.Texto;
                VentanaRensatix.BotonesVentanaRensatix = EventoListView.BotonesVentanaRensatix;
                VentanaRensatix.Item = EventoListView.Item.ToString();
                VentanaRensatix.InputBoxID= EventoListView.InputBoxID;
                return VentanaRensatix;
            }
            else if (Evento is Evento_Wnd_Documentos)
            {
                // These windows take nothing from the event beyond their type.
                VentanaRensatix_Documentos VentanaRensatix = new VentanaRensatix_Documentos();
                VentanaRensatix.Titulo = "Documentos";
                return VentanaRensatix;
            }
            else if (Evento is Evento_Wnd_Documentos_Error)
            {
                VentanaRensatix_Documentos_Error VentanaRensatix = new VentanaRensatix_Documentos_Error();
                VentanaRensatix.Titulo = "Documentos Error";
                return VentanaRensatix;
            }
            else if (Evento is Evento_Wnd_Manifiesto_Bultos)
            {
                VentanaRensatix_Manifiesto_Bultos VentanaRensatix = new VentanaRensatix_Manifiesto_Bultos();
                VentanaRensatix.Titulo = "Bultos";
                return VentanaRensatix;
            }
            else if (Evento is Evento_Wnd_Manifiesto_Bultos_Error)
            {
                VentanaRensatix_Manifiesto_Bultos_Error VentanaRensatix = new VentanaRensatix_Manifiesto_Bultos_Error();
                VentanaRensatix.Titulo = "Bultos Error";
                return VentanaRensatix;
            }
            else if (Evento is Evento_Wnd_Certificacion_Pac)
            {
                VentanaRensatix_Certificacion_Pac VentanaRensatix = new VentanaRensatix_Certificacion_Pac();
                VentanaRensatix.Titulo = "Certificacion Pac";
                return VentanaRensatix;
            }
            else if (Evento is Evento_Wnd_Certificacion_Pac_Error)
            {
                VentanaRensatix_Certificacion_Pac_Error VentanaRensatix = new VentanaRensatix_Certificacion_Pac_Error();
                VentanaRensatix.Titulo = "Certificacion Pac Error";
                return VentanaRensatix;
            }
            // Reached for every non-window event, including Evento_Info_MessageBox.
            return null;
        }
        /// <summary>
        /// Builds the click sent back to the terminal. TipoVentanaRensatixID is 3 for ListView, 2 for
        /// MessageBox and 1 for InputBox. Any other type gives an empty string. Every reply ends
        /// with ",1)". BotonVentanaRensatix must not be null. A comma in the option or in the typed
        /// text would move the terminal's fields.
        /// </summary>
        public static string ObtenerRespuestaVentana(RespuestaVentanaRensatix Respuesta, VentanaRensatixEvents VentanaRensatixEvents)
        {
            string Retorno = "";
            if(Respuesta.VentanaRensatix.TipoVentanaRensatixID==(int)TipoVentanaRensatixEnum.ListView)
            {
                // With no option chosen, the option field is left empty, for example
                // "LISTVIEW_CLICK(5,Aceptar,,1)".
                string Opcion = "";
                if(Respuesta.OpcionVentanaRensatix != null)
                {
                    Opcion = Respuesta.OpcionVentanaRensatix.Texto;
                }
                Retorno = "LISTVIEW_CLICK(" + VentanaRensatixEvents.ID.ToString() + "," + Respuesta.BotonVentanaRensatix.Nombre + "," + Opcion+",1)";
            }
            else if (Respuesta.VentanaRensatix.TipoVentanaRensatixID == (int)TipoVentanaRensatixEnum.MessageBox)
            {
                // Example: window 5 with button Aceptar gives "MESSAGEBOX_CLICK(5,Aceptar,1)".
                Retorno = "MESSAGEBOX_CLICK(" + VentanaRensatixEvents.ID.ToString() +","+ Respuesta.BotonVentanaRensatix.Nombre + ",1)";
            }
            else if (Respuesta.VentanaRensatix.TipoVentanaRensatixID == (int)TipoVentanaRensatixEnum.InputBox)
            {
                // This casts to VentanaRensatix_InputBox, so the window passed in must be one.
                // Example: "INPUTBOX_ENTER(4,OK,9,20123,1)".
                Retorno = "INPUTBOX_ENTER(" + VentanaRensatixEvents.ID.ToString() + "," + Respuesta.BotonVentanaRensatix.Nombre+","+ ((VentanaRensatix_InputBox)VentanaRensatixEvents).InputBoxID.ToString() + "," + Respuesta.Texto+",1)";
            }
            return Retorno;
        }
        /// <summary>
        /// Answers a window without user input. It picks the first button, and for a list the first
        /// option; the input box gets the literal text "Salteada". First() throws
        /// InvalidOperationException when the window has no buttons or, for a list, no options. Any
        /// other window type gets an empty string.
        /// </summary>
        public static string ObtenerRespuestaSaltearVentana(VentanaRensatixEvents VentanaRensatixEvents)
        {
            string Retorno = "";
            if (VentanaRensatixEvents is VentanaRensatix_ListView)
            {
                VentanaRensatix_ListView VentanaRensatix_ListView = (VentanaRensatix_ListView)VentanaRensatixEvents;
                // Example: window 5 with buttons Aceptar and Cancelar and options A and B gives
                // "LISTVIEW_CLICK(5,Aceptar,A,1)".
                Retorno = "LISTVIEW_CLICK(" + VentanaRensatixEvents.ID.ToString() + "," + VentanaRensatixEvents.BotonesVentanaRensatix.First().Nombre + "," + VentanaRensatix_ListView.Opciones.First()+ ",1)";
            }
            else if (VentanaRensatixEvents is VentanaRensatix_MessageBox)
            {
                Retorno = "MESSAGEBOX_CLICK(" + VentanaRensatixEvents.ID.ToString() + "," + VentanaRensatixEvents.BotonesVentanaRensatix.First().Nombre + ",1)";
            }
            else if (VentanaRensatixEvents is VentanaRensatix_InputBox)
            {
                VentanaRensatix_InputBox VentanaRensatix_InputBox = (VentanaRensatix_InputBox)VentanaRensatixEvents;
                // Keeps the same field order as the user reply: window id, button, input box id,
                // text, then 1.
                Retorno = "INPUTBOX_ENTER(" + VentanaRensatixEvents.ID.ToString()+"," + VentanaRensatixEvents.BotonesVentanaRensatix.First().Nombre + "," + ((VentanaRensatix_InputBox)VentanaRensatixEvents).InputBoxID.ToString() + ",Salteada,1)";
            }
            return Retorno;
        }
        /// <summary>
        /// Reads a reply description back against the stored window. Field 1 is the button name; a
        /// list reply has its option in field 2, and an input reply has its text in field 3, after
        /// the input box id. The prefix is found with Contains rather than StartsWith. An
        /// unrecognized description returns an answer with only VentanaRensatixID set.
        /// </summary>
        public static RespuestaVentanaRensatix ObtenerRespuestaVentana(string DescriptionEvents, VentanaRensatix VentanaRensatix)
        {
            RespuestaVentanaRensatix Retorno = new RespuestaVentanaRensatix();
            Retorno.VentanaRensatixID = VentanaRensatix.ID;
            if (DescriptionEvents.Trim().Contains("LISTVIEW_CLICK("))
            {
                DescriptionEvents = DescriptionEvents.Replace("LISTVIEW_CLICK(", "");
                string[] Parametros = DescriptionEvents.Split(',');
                string NombreBoton = Parametros[1];
                string Opcion = Parametros[2];
                // Button names are compared trimmed and case-insensitive. A name with no match
                // makes FirstOrDefault return null and reading .ID throws, so the button must
                // exist on the stored window.
                Retorno.BotonVentanaRensatixID = VentanaRensatix.Botones.Where(B => B.Nombre.Trim().ToUpper() == NombreBoton.Trim().ToUpper()).FirstOrDefault().ID;
                // Options are also compared with double quotes and line breaks removed on both
                // sides. For example the stored text "Opción A" with a newline matches the reply
                // field OPCIÓN A. An empty or unmatched option throws in the same way as an
                // unmatched button.
                Retorno.OpcionVentanaRensatixID = VentanaRensatix.Opciones.Where(O => O.Texto.Trim().ToUpper().Replace("\"","").Replace(Environment.NewLine, "").Replace("\n", "") == Opcion.Trim().ToUpper().Replace("\"", "").Replace(Environment.NewLine, "").Replace("\n", "")).FirstOrDefault().ID;
            }
            else if (DescriptionEvents.Trim().Contains("MESSAGEBOX_CLICK("))
            {
                DescriptionEvents = DescriptionEvents.Replace("MESSAGEBOX_CLICK(", "");
                string[] Parametros = DescriptionEvents.Split(',');
                string NombreBoton = Parametros[1];
                Retorno.BotonVentanaRensatixID = VentanaRensatix.Botones.Where(B => B.Nombre.Trim().ToUpper() == NombreBoton.Trim().ToUpper()).FirstOrDefault().ID;
            }
            else if (DescriptionEvents.Trim().Contains("INPUTBOX_ENTER("))
            {
                DescriptionEvents = DescriptionEvents.Replace("INPUTBOX_ENTER(", "");
                string[] Parametros = DescriptionEvents.Split(',');
                string NombreBoton = Parametros[1];
                // In "4,OK,9,20123,1)" the text is "20123". A comma typed into the text splits it,
                // so only its first piece is kept.
                string Texto = Parametros[3];
                Retorno.BotonVentanaRensatixID = VentanaRensatix.Botones.Where(B => B.Nombre.Trim().ToUpper() == NombreBoton.Trim().ToUpper()).FirstOrDefault().ID;
                Retorno.Texto = Texto;
            }
            return Retorno;
        }

        /// <summary>
        /// Checks whether a message contains either of two fixed phrases, ignoring case and
        /// surrounding spaces. For example "Error: OFICIALIZAR - NO EXISTE PODER para el CUIT"
        /// matches. The list is rebuilt on every call.
        /// </summary>
        public static bool EsMensajeError(string Mensaje)
        {
            List<string> Errores = new List<string>();
            Errores.Add("Oficializar - Prohibido Registrar");
            Errores.Add("Oficializar - No Existe Poder");
            if (Errores.Any(M => Mensaje.Trim().ToUpper().Contains(M.Trim().ToUpper())))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the constant 15; per its name the unit is minutes.
        /// </summary>
        public static int CantidadMinutosResponderPregunta()
        {
            return 15;
        }
    }
}
