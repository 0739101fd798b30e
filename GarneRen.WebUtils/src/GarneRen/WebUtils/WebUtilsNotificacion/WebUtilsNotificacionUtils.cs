/*
 * Sits between the controller and WebUtilsNotificacionBD: it forwards settings updates and turns
 * query results into lists of notification type objects. ActualizarConfiguracionNotificacion
 * reduces the database response to a boolean that is false when HuboError is set. Both read
 * methods follow the same shape: they run the query, and only when it reported no error and at
 * least one affected row do they map each DataRow to a new object. On an error or zero affected
 * rows they return an empty list, never null, so callers can iterate without checks. Nullable
 * columns are copied only when they are not DBNull, so in that case the object keeps whatever
 * default its property has.
 */
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.OrganizacionUtils;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.WebUtils.Core;
using GarneRen.WebUtils.Entidades.Archivos;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Extensores;
using GarneRen.WebUtils.Utils;
using GarneRen.WebUtils.Utils.Archivos;
using ClosedXML.Excel;
using Dapper;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.NetworkInformation;
using System.Runtime.Caching;
using System.Security.Policy;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.WebUtilsNotificacion
{
    public class WebUtilsNotificacionUtils
    {

        public static bool ActualizarConfiguracionNotificacion(int TipoID, bool RecibirCorreo, int? OpcionFrecuenciaEnvioMail, int? CantidadDiasReiterarMail, bool Activada, string EmailsEnviar, string AsuntoMail)
        {
            // Parameters are passed through unchanged and in the same order. Any error detail in
            // the database response is dropped, and only false reaches the caller.
            if (WebUtilsNotificacionBD.ActualizarConfiguracionNotificacion(TipoID, RecibirCorreo, OpcionFrecuenciaEnvioMail, CantidadDiasReiterarMail, Activada, EmailsEnviar, AsuntoMail).HuboError)
            {
                return false;
            }

            return true;
        }

        public static List<WebUtilsTipoNotificacion> ObtenerTiposNotificacion()
        {

            RespuestaConsultaBD RespuestaConsulta = WebUtilsNotificacionBD.ObtenerTiposNotificacion();

            List<WebUtilsTipoNotificacion> Tipos = new List<WebUtilsTipoNotificacion>();

            if (RespuestaConsulta.HuboError == false)
            {

                // Mapping depends on CantidadFilasAfectadas rather than on how many rows
                // TablaDatos holds; a value of zero returns the empty list.
                if (RespuestaConsulta.Respuesta.CantidadFilasAfectadas > 0)
                {

                    foreach (DataRow FilaTipo in RespuestaConsulta.Respuesta.TablaDatos.Rows)
                    {

                        WebUtilsTipoNotificacion Tipo = new WebUtilsTipoNotificacion();

                        // ID, Nombre and Descripcion are read without a DBNull check.
                        // Convert.ToString turns DBNull into an empty string, while a DBNull ID
                        // makes Convert.ToInt32 throw.
                        Tipo.ID = Convert.ToInt32(FilaTipo["ID"]);
                        Tipo.Nombre = Convert.ToString(FilaTipo["Nombre"]);
                        Tipo.Descripcion = Convert.ToString(FilaTipo["Descripcion"]);
                        if (FilaTipo["EnviarMail"] is DBNull == false)
                        {
                            Tipo.EnviarMail = Convert.ToBoolean(FilaTipo["EnviarMail"]);
                        }
                        if (FilaTipo["CantidadDiasReiterarMail"] is DBNull == false)
                        {
                            Tipo.CantidadDiasReiterarMail = Convert.ToInt32(FilaTipo["CantidadDiasReiterarMail"]);
                        }
                        if (FilaTipo["AsuntoMailEnvio"] is DBNull == false)
                        {
                            // This query names the column AsuntoMailEnvio; the user query reads
                            // AsuntoMail. Both end up in the AsuntoMail property, which the view
                            // compares.
                            Tipo.AsuntoMail = Convert.ToString(FilaTipo["AsuntoMailEnvio"]);
                        }
                        Tipos.Add(Tipo);
                    }
                }
            }

            return Tipos;
        }

        public static List<WebUtilsUsuarioTipoNotificacion> ObtenerTiposNotificacionUsuario()
        {

            // No user id is passed from here, so which user's rows come back is decided entirely
            // inside the database call.
            RespuestaConsultaBD RespuestaConsulta = WebUtilsNotificacionBD.ObtenerTiposNotificacionUsuario();

            List<WebUtilsUsuarioTipoNotificacion> Tipos = new List<WebUtilsUsuarioTipoNotificacion>();

            if (RespuestaConsulta.HuboError == false)
            {

                if (RespuestaConsulta.Respuesta.CantidadFilasAfectadas > 0)
                {

                    foreach (DataRow FilaTipo in RespuestaConsulta.Respuesta.TablaDatos.Rows)
                    {

                        WebUtilsUsuarioTipoNotificacion Tipo = new WebUtilsUsuarioTipoNotificacion();

                        // The three id columns are read without DBNull checks. The view matches
                        // user rows to types by WebUtilsTipoNotificacionID, so that column must
                        // hold the type's ID.
                        Tipo.ID = Convert.ToInt32(FilaTipo["ID"]);
                        Tipo.UsuarioID = Convert.ToInt32(FilaTipo["UsuarioID"]);
                        Tipo.WebUtilsTipoNotificacionID = Convert.ToInt32(FilaTipo["WebUtilsTipoNotificacionID"]);
                        
                        if (FilaTipo["EnviarMail"] is DBNull == false)
                        {
                            Tipo.EnviarMail = Convert.ToBoolean(FilaTipo["EnviarMail"]);
                        }
                        if (FilaTipo["CantidadDiasReiterarMail"] is DBNull == false)
                        {
                            Tipo.CantidadDiasReiterarMail = Convert.ToInt32(FilaTipo["CantidadDiasReiterarMail"]);
                        }

                        // EmailsEnviar is copied as stored; the view puts this text straight into
                        // the multi-value address field.
                        if (FilaTipo["EmailsEnviar"] is DBNull == false)
                        {
                            Tipo.EmailsEnviar = Convert.ToString(FilaTipo["EmailsEnviar"]);
                        }

                        if (FilaTipo["AsuntoMail"] is DBNull == false)
                        {
                            Tipo.AsuntoMail = Convert.ToString(FilaTipo["AsuntoMail"]);
                        }


                        Tipos.Add(Tipo);
                    }
                }
            }

            return Tipos;
        }

    }
}
