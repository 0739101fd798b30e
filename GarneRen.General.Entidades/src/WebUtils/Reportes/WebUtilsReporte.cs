/*
 * Defines a report: its name, the stored procedures it names, its processing and auto-processing
 * date windows, and its counted elements. The elements sit in four lists, one undated and one each
 * per day, month and year, next to a list of pending processing requests. The constructor fills
 * every list with an empty one, so both methods can iterate without null checks. ValorUnico tells
 * whether the elements reduce to a single untyped value. ObtenerUsuariosIDEnValor collects the
 * distinct user ids stored in the Nombre of elements whose type has WebUtilsTipoDatoID 1, the same
 * rule ObtenerNombre applies.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.WebUtils.Enums;

using System;
using System.Collections.Generic;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsReporte
    {
        /// <summary>
        /// The Sql flags match the other keyed entities (Identidad and PK set, Insert and
        /// Actualizable off, Where flags on), and the list arguments place ID first as the
        /// autonumbered identifier.
        /// </summary>
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, EsAutonumerico = true, MostrarEnLista = true
            , Filtro = true, NombreColumna = "ID", ModificarPredeterminado = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true)]
        public string Nombre { get; set; }

        /// <summary>
        /// Orden 3 to 5 share Grupo "Procesamiento" and Orden 8 to 10 share Grupo "Auto
        /// Procesamiento"; Orden 2, 6 and 7 and the unordered level id fall outside both groups.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Grupo = "Procesamiento",
            MostrarNombreEnValor = true, MostrarSoloSiTieneValor = true)]
        public bool Procesar { get; set; }

        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, NombreColumna = "Ultimo procesamiento (Inicio)",
            Grupo = "Procesamiento", MostrarNombreEnValor = true, MostrarSoloSiTieneValor = true, TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? FechaInicioUltimoProcesamiento { get; set; }

        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, NombreColumna = "Ultimo procesamiento (Fin)",
            Grupo = "Procesamiento", MostrarNombreEnValor = true, MostrarSoloSiTieneValor = true, TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? FechaFinUltimoProcesamiento { get; set; }

        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, NombreColumna = "Stored Procedure")]
        public string StoredProcedure { get; set; }

        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true)]
        public bool Burbujear { get; set; }

        /// <summary>
        /// This is the only attributed property with MostrarEnLista false and no Orden.
        /// </summary>
        [WebUtilsListaAtributo( MostrarEnLista = false)]
        public int? WebUtilsNivelProcesamientoReporteID { get; set; }


        [WebUtilsListaAtributo(Orden = 8, MostrarEnLista = true, NombreColumna = "Desde",Grupo = "Auto Procesamiento", 
            MostrarNombreEnValor = true, MostrarSoloSiTieneValor = true, TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? FechaDesdeAutoProcesamiento { get; set; }

        [WebUtilsListaAtributo(Orden = 9, MostrarEnLista = true, NombreColumna = "Hasta", Grupo = "Auto Procesamiento", 
            MostrarNombreEnValor = true, MostrarSoloSiTieneValor = true, TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? FechaHastaAutoProcesamiento { get; set; }

        [WebUtilsListaAtributo(Orden = 10, MostrarEnLista = true, NombreColumna = "Stored Procedure Auto-Procesamiento"
            , Grupo = "Auto Procesamiento", MostrarNombreEnValor = true, MostrarSoloSiTieneValor = true)]
        public string StoredProcedureObtenerDatosAutoProcesamiento { get; set; }
        /// <summary>
        /// These lists carry no list attributes. The four element lists are what ValorUnico and
        /// ObtenerUsuariosIDEnValor scan, and neither method reads PendientesProcesar.
        /// </summary>
        public List<WebUtilsElementoReporte> Elementos { get; set; }
        public List<WebUtilsElementoReporteDia> ElementosDia { get; set; }
        public List<WebUtilsElementoReporteMes> ElementosMes { get; set; }
        public List<WebUtilsElementoReporteAño> ElementosAño { get; set; }
        public List<WebUtilsProcesarReporte> PendientesProcesar { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so a freshly built report gets true from
        /// ValorUnico and an empty list from ObtenerUsuariosIDEnValor. Setting a list to null later
        /// would make either method throw on its foreach.
        /// </summary>
        public WebUtilsReporte()
        {
            Elementos = new List<WebUtilsElementoReporte>();
            ElementosDia = new List<WebUtilsElementoReporteDia>();
            ElementosMes = new List<WebUtilsElementoReporteMes>();
            ElementosAño = new List<WebUtilsElementoReporteAño>();
            PendientesProcesar = new List<WebUtilsProcesarReporte>();
        }

        /// <summary>
        /// Walks the element lists in order and returns false at the first element that has a type
        /// id, or as soon as a running count passes one. Only reports whose rows are all untyped
        /// and few enough reach true. Example: a single Elementos row with a null type id and empty
        /// dated lists returns true, while adding a second untyped Elementos row returns false on
        /// the second iteration.
        /// </summary>
        public bool ValorUnico()
        {
            // Running count of untyped rows seen so far.
            int cant = 0;
            foreach (var e in Elementos)
            {
                
                // Any type id, even on the very first row, rules out a single value regardless of
                // the count.
                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    return false;
                }
                // The count is raised before the check, so the second row reached triggers the
                // false return.
                cant++;
                if (cant > 1)
                {
                    return false;
                }
            }

            // Resetting here lets Elementos and ElementosDia each hold one untyped row and still
            // return true.
            cant = 0;
            foreach (var e in ElementosDia)
            {
                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    return false;
                }
                cant++;
                if (cant > 1)
                {
                    return false;
                }
            }

            foreach (var e in ElementosMes)
            {
                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    return false;
                }
                cant++;
                if (cant > 1)
                {
                    return false;
                }
            }

            foreach (var e in ElementosAño)
            {
                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    return false;
                }
                cant++;
                if (cant > 1)
                {
                    return false;
                }
            }
            return true; // todos tienen el tipo en null y están en una fila como mucho
        }

        /// <summary>
        /// Collects, without duplicates and in first-seen order, the integer user ids stored in the
        /// Nombre of every element whose type id matches a Tipos entry with WebUtilsTipoDatoID 1.
        /// The lists are scanned in the order Elementos, day, month, year. Example: an Elementos
        /// row named " 42 " and a month row named "42", both typed with such a type, give [42]; a
        /// row named "abc", or one typed with another type, adds nothing.
        /// </summary>
        public List<int> ObtenerUsuariosIDEnValor(List<WebUtilsTipoElementoReporte> Tipos)
        {
            // The result list doubles as the seen set for de-duplication, so each new id costs a
            // linear scan over the ids already collected.
            List<int> Usuarios = new List<int>();
            foreach (var e in Elementos)
            {
                                          
                // Untyped rows are skipped, so an id held in an untyped row is never collected.
                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    // An empty Tipos gives an empty result, but a null Tipos throws as soon as an
                    // element with a type id is reached.
                    foreach (var t in Tipos)
                    {
                        // If Tipos holds the same ID more than once, the row is processed once per
                        // match, and the duplicate check keeps its id from being added twice.
                        if (t.ID == e.WebUtilsTipoElementoReporteID)
                        {
                            int wkUserId = 0;
                            // Type 1 is the one under which Nombre is read as a user id, matching
                            // ObtenerNombre. A null Nombre is excluded before Trim, which would
                            // throw on it.
                            if (t.WebUtilsTipoDatoID == 1
                                && e.Nombre != null)
                            if (int.TryParse(e.Nombre.Trim(), out wkUserId))
                            {
                                // Every id already collected is compared, so ya ends true if any
                                // earlier element, from any of the lists, produced the same id.
                                bool ya = false;
                                foreach (var u in Usuarios)
                                {
                                    try
                                    {
                                        if (u == wkUserId)
                                        {
                                            ya = true;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    
                                }
                                // Only new ids are appended, so the order follows the first
                                // element that carried each id.
                                if (!ya)
                                {
                                    Usuarios.Add(wkUserId);   
                                }
                                
                            }
                        }
                    }
                }
            }

            // The day, month and year lists repeat the same steps, so any change to the rule above
            // has to be made in all four blocks.
            foreach (var e in ElementosDia)
            {

                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    foreach (var t in Tipos)
                    {
                        if (t.ID == e.WebUtilsTipoElementoReporteID)
                        {
                            int wkUserId = 0;
                            if (t.WebUtilsTipoDatoID == 1
                                && e.Nombre != null)
                                if (int.TryParse(e.Nombre.Trim(), out wkUserId))
                                {
                                    bool ya = false;
                                    foreach (var u in Usuarios)
                                    {
                                        try
                                        {
                                            if (u == wkUserId)
                                            {
                                                ya = true;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }

                                    }
                                    if (!ya)
                                    {
                                        Usuarios.Add(wkUserId);
                                    }

                                }
                        }
                    }
                }
            }
            foreach (var e in ElementosMes)
            {

                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    foreach (var t in Tipos)
                    {
                        if (t.ID == e.WebUtilsTipoElementoReporteID)
                        {
                            int wkUserId = 0;
                            if (t.WebUtilsTipoDatoID == 1
                                && e.Nombre != null)
                                if (int.TryParse(e.Nombre.Trim(), out wkUserId))
                                {
                                    bool ya = false;
                                    foreach (var u in Usuarios)
                                    {
                                        try
                                        {
                                            if (u == wkUserId)
                                            {
                                                ya = true;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }

                                    }
                                    if (!ya)
                                    {
                                        Usuarios.Add(wkUserId);
                                    }

                                }
                        }
                    }
                }
            }
            foreach (var e in ElementosAño)
            {

                if (e.WebUtilsTipoElementoReporteID != null)
                {
                    foreach (var t in Tipos)
                    {
                        if (t.ID == e.WebUtilsTipoElementoReporteID)
                        {
                            int wkUserId = 0;
                            if (t.WebUtilsTipoDatoID == 1
                                && e.Nombre != null)
                                if (int.TryParse(e.Nombre.Trim(), out wkUserId))
                                {
                                    bool ya = false;
                                    foreach (var u in Usuarios)
                                    {
                                        try
                                        {
                                            if (u == wkUserId)
                                            {
                                                ya = true;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }

                                    }
                                    if (!ya)
                                    {
                                        Usuarios.Add(wkUserId);
                                    }

                                }
                        }
                    }
                }
            }
            // Empty, never null, when no typed user rows exist.
            return Usuarios;
        }
    }
}
