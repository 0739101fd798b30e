/*
 * Validates NCM codes and their suffixes against an INcmDA source, turning accepted codes into
 * NCMValidado objects. ValidarNCMYSufijos checks a batch with one GetSufijos call and returns only
 * the failing entries. ValidarNCMArreglandoPuntos accepts several length-based spellings and maps
 * each to the form DetalleNcm expects, while ValidarNCM rebuilds a dotted position before its
 * lookup. Both single-code methods return (false, null) instead of throwing for malformed input or
 * an unknown code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4.DA {
    public class ValidadorNCM {
        internal INcmDA NcmDA { get; }
        /// <summary>
        /// This constructor leaves uiValidacionSufijos null, so every NCMValidado built through it
        /// receives null for that argument.
        /// </summary>
        internal ValidadorNCM (INcmDA ncmDA) =>
            NcmDA = ncmDA ?? throw new ArgumentNullException (nameof (ncmDA));

        private readonly IUIValidacionSufijos uiValidacionSufijos;
        /// <summary>
        /// MongoDA is stored as NcmDA, so it must implement INcmDA; both arguments are required.
        /// </summary>
        public ValidadorNCM (MongoDA mongoDA, IUIValidacionSufijos uiValidacionSufijos) {
            NcmDA = mongoDA ?? throw new ArgumentNullException (nameof (mongoDA));
            this.uiValidacionSufijos = uiValidacionSufijos ?? throw new ArgumentNullException (nameof (uiValidacionSufijos));
        }

        /// <summary>
        /// Valida varios posición de NCM y sus sufijos
        /// </summary>
        /// <param name="items">NCM y sufijos a validar</param>
        /// <returns>Tupla con los valores NCM y sufijos inválidos junto al mensaje de error correspondiente</returns>
        public async Task<IEnumerable<(string ncm, string sufijos, string error)>> ValidarNCMYSufijos (IEnumerable<(string ncm, string sufijos)> items) {
            // Codes are made distinct so each is looked up once, while duplicate items are still
            // each checked in the join below.
            var listaResultado = await NcmDA.GetSufijos (items.Select (i => i.ncm).Distinct ());

            var listaError = new List<(string ncm, string sufijos, string error)> ();

            var listaConNcmExistentes = listaResultado.Where (r => r.ExisteNCM);
            // Each result whose code does not exist adds one error entry with null sufijos.
            foreach (var resultado in listaResultado.Where (r => !r.ExisteNCM)) {
                listaError.Add ((resultado.Ncm, null, "Ncm invalido"));
            }

            // The join pairs every item with the existing result for its code; items whose code
            // has no result produce no entry here.
            var arreglosSufijos = from i in items
            join r in listaConNcmExistentes on i.ncm equals r.Ncm
            select new { i.ncm, i.sufijos, validadorSufijos = new ValidadorSufijos (r.Sufijos, null) };
            foreach (var arreglosSufijo in arreglosSufijos) {
                if (!arreglosSufijo.validadorSufijos.ValidarSufijos (arreglosSufijo.sufijos)) {
                    listaError.Add ((arreglosSufijo.ncm, arreglosSufijo.sufijos, "Sufijos invalidos"));
                }
            }
            // An empty list means every item passed.
            return listaError;
        }
        /// <summary>
        /// Este metodo impleenta un nuevo algoritmo de validacion de NCM
        /// En este caso usa puntos y puede ser de 11 a 15 caracteres.
        /// No valida partiendo por el punto sino que a partir de los 11 caracteres
        /// Y si tiene suficiente largo envia lo que viene despues
        /// en el caso de los sufijos.
        /// </summary>
        /// <param name="ncm"></param>
        /// <returns></returns>
        public async Task<(bool ok, NCMValidado NcmValidado)> ValidarNCMArreglandoPuntos (string ncm) {
            if (ncm is null) {
                return (false, null);
            }
            // Commas are turned into dots, so "8471,30,12,000" is handled like "8471.30.12.000";
            // the length does not change.
            ncm = ncm.Replace (',', '.');
            string posicion;
            string subPosicion;
            // Only lengths 11, 12, 14 and 15 are accepted; any other length returns false.
            switch (ncm.Length) {
                case 11:
                    {
                        if (ncm.Any (c => !char.IsDigit (c)))
                            return (false, null);
                        // For "84713012000" the position becomes "8471.30.12" and the sub-position
                        // "000".
                        posicion = ncm.Substring (0, 4) + "." + ncm.Substring (4, 2) + "." + ncm.Substring (6, 2);
                        subPosicion = ncm.Substring (8, 3);
                        (Ncm ncmBase, SYDELIA sydelia, NcmImpuestoInterno ni, var sufijos, _) = await NcmDA.DetalleNcm (posicion, subPosicion);
                        if (ncmBase is null)
                            return (false, null);
                        return (true, new NCMValidado (ncmBase, sydelia, ni, sufijos, NcmDA, uiValidacionSufijos, null));
                    }
                case 12: {
                        // Only the first ten characters must be digits, so "8471301200AB" passes
                        // and becomes "8471.30.12.00AB".
                        if (ncm.Substring (0, 10).Any (c => !char.IsDigit (c)))
                            return (false, null);
                        posicion = ncm.Substring (0, 4) + "." + ncm.Substring (4, 2) + "." + ncm.Substring (6, 2) + "." + ncm.Substring (8, 4);
                        (Ncm ncmBase, SYDELIA sydelia, NcmImpuestoInterno ni, var sufijos, var _) = await NcmDA.DetalleNcm (posicion);
                        if (ncmBase is null) {
                            return (false, null);
                        }
                        return (true, new NCMValidado (ncmBase, sydelia, ni, sufijos, NcmDA, uiValidacionSufijos, null));
                    }
                case 14:
                    {
                        // Dots must sit at indexes 4, 7 and 10; "8471.30.12.000" splits into
                        // "8471.30.12" and "000".
                        if (ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
                            return (false, null);
                        if (ncm.Replace (".", "").Any (c => !char.IsDigit (c)))
                            return (false, null);
                        posicion = ncm.Substring (0, 10);
                        subPosicion = ncm.Substring (11, 3);
                        (Ncm ncmBase, SYDELIA sydelia, NcmImpuestoInterno ni, var sufijos, _) = await NcmDA.DetalleNcm (posicion, subPosicion);
                        if (ncmBase is null) {
                            return (false, null);
                        }
                        return (true, new NCMValidado (ncmBase, sydelia, ni, sufijos, NcmDA, uiValidacionSufijos, null));
                    }
                case 15:
                    {
                        if (ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
                            return (false, null);
                        // The fifteenth character is not checked, so "8471.30.12.000A" is sent
                        // whole to DetalleNcm.
                        if (ncm.Substring (0, 14).Replace (".", "").Any (c => !char.IsDigit (c)))
                            return (false, null);
                        posicion = ncm;
                        (Ncm ncmBase, SYDELIA sydelia, NcmImpuestoInterno ni, var sufijos, _) = await NcmDA.DetalleNcm (posicion);
                        if (ncmBase is null) {
                            return (false, null);
                        }
                        // The fifth element of the DetalleNcm result is discarded in these
                        // branches, and NCMValidado receives null in its place.
                        return (true, new NCMValidado (ncmBase, sydelia, ni, sufijos, NcmDA, uiValidacionSufijos, null));
                    }
                default:
                    return (false, null);
            }
        }

        /// <summary>
        /// Devuelve un NCMValidado correspondiente a la posición pasada como parámetro
        /// </summary>
        /// <param name="posicion">Valor que indica la posicion en formato XXXX.XX.XX.XXXX</param>
        /// <returns>Tupla con boolean indicando si la acción se realizó correctamente, y en tal caso el NCMValidado</returns>
        public async Task<(bool ok, NCMValidado NcmValidado)> ValidarNCM (string posicion) {
            if (string.IsNullOrWhiteSpace (posicion))
                return (false, null);
            string posicionSinPunto;
            try {
                // For "8471.30.12.00001" this gives "8471.30.12." plus "000" plus "0", so
                // "8471.30.12.0000"; parts after the fourth are dropped.
                string[] partes = posicion.Split ('.');
                string parte1 = string.Join (".", partes, 0, 3);
                string parte2_0_0to2 = partes[3].Substring (0, 3);
                string parte2_1 = partes[3][3].ToString ();
                posicionSinPunto = parte1 + "." + parte2_0_0to2 + parte2_1;
            } catch (Exception exc) {
                // Logger may be null, in which case the error is not logged.
                NcmDA.Logger?.Error ("Error al validar ncm " + posicion, exc);
                return (false, null);
            }


            var (ncmBase, sydelia, ni, sufijos, _pais) = await NcmDA.DetalleNcm (posicionSinPunto);
            if (ncmBase is null)
                return (false, null);
            // Unlike ValidarNCMArreglandoPuntos, this passes the fifth DetalleNcm element on to
            // NCMValidado.
            return (true, new NCMValidado (ncmBase, sydelia, ni, sufijos, NcmDA, uiValidacionSufijos, _pais));
        }
    }
}
