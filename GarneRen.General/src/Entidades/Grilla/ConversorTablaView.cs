/*
 * Builds a TablaView grid model from a list of objects by reflecting over the properties of T.
 * Columns are built first from the property list, then one row per object with cells read through
 * ObjetoUtils. Properties named in PropiedadesNoMostrar get neither a column nor a cell. Those in
 * PropiedadesMostrarEnVentana get a cell flagged MostrarVentana but no column, so a row can hold
 * more cells than there are columns.
 */
using System;
using System.Collections.Generic;
using GarneRen.General.Entidades.Objeto;

namespace GarneRen.General.Entidades.Grilla
{
    public static class ConversorTablaView
    {
        public static TablaView Convertir<T>(List<T> Objetos, List<string> PropiedadesMostrarEnVentana = null, List<string> PropiedadesNoMostrar = null)
        {
            // Null lists become empty so Existe can loop over them; Objetos itself must not be
            // null, as the row loop enumerates it directly.
            if (PropiedadesMostrarEnVentana == null)
            {
                PropiedadesMostrarEnVentana = new List<string>();
            }

            if (PropiedadesNoMostrar == null)
            {
                PropiedadesNoMostrar = new List<string>();
            }

            TablaView Resultado = new TablaView();

            List<InformacionPropiedad> Propiedades = ObjetoUtils.ObtenerInformacionPropiedades<T>();

            foreach (InformacionPropiedad P in Propiedades)
            {
                // Example: properties Id, Nombre and Detalle, with Detalle to show in the window
                // and Id hidden, give one column, Nombre, while each row gets cells for Nombre and
                // Detalle.
                if (!Existe(PropiedadesMostrarEnVentana, P.Nombre) && !Existe(PropiedadesNoMostrar, P.Nombre))
                {
                    if (P.DisplayName != null && P.DisplayName.Trim() != "")
                    {
                        Resultado.Columnas.Add(new ColumnaView() { Nombre = P.DisplayName, NombrePropiedad = P.Nombre });
                    }
                    else
                    {
                        Resultado.Columnas.Add(new ColumnaView() { Nombre = P.Nombre, NombrePropiedad = P.Nombre });
                    }
                }
            }

            foreach (T o in Objetos)
            {
                FilaView Fila = new FilaView();

                foreach (InformacionPropiedad P in Propiedades)
                {
                    if (!Existe(PropiedadesNoMostrar, P.Nombre))
                    {
                        Fila.Celdas.Add(new CeldaView()
                        {
                            Valor = ObjetoUtils.ObtenerValorPropiedad(P.Nombre, o),
                            MostrarVentana = Existe(PropiedadesMostrarEnVentana, P.Nombre),
                            NombrePropiedad = P.Nombre
                        });
                    }
                }

                Resultado.Filas.Add(Fila);
            }

            return Resultado;
        }

        private static bool Existe(List<string> Propiedades, String NombrePropiedad)
        {
            // Entries are trimmed before an exact, case-sensitive comparison; the property name
            // itself is not trimmed.
            foreach (var p in Propiedades)
            {
                if (p.Trim() == NombrePropiedad)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
