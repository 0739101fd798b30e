using GarneRen.General.Entidades.RET;
using System;

namespace GarneRen.General
{
    /// <summary>
    /// En el caso de las agencias, las rendiciones de Comercio Exterior son archivos RET. Esta clase
    /// los lee como XML hacia las clases contenedoras del despacho.
    /// </summary>
    public static class RetUtils
    {
        /// <summary>
        /// Leer Despacho_CaratulaRET de una ruta de archivo
        /// </summary>
        /// <param name="RutaArchivoRET"></param>
        /// <returns></returns>
        public static Despacho_CaratulaRET LeerRetCaratula(string RutaArchivoRET)
        {
            // The XML at this path is deserialized into Despacho_CaratulaRET by XmlUtils. The
            // dispatch cover and the items are read by separate methods, each into its own type.
            return XmlUtils.ArchivoXmlAObjeto<Despacho_CaratulaRET>(RutaArchivoRET);
        }

        /// <summary>
        /// Leer Despacho_CaratulaRET de un Array de bytes
        /// </summary>
        /// <param name="ArchivoRET"></param>
        /// <returns></returns>
        public static Despacho_CaratulaRET LeerRetCaratula(byte[] ArchivoRET)
        {
            // Overload for RET content already held in memory. It yields the same type as the path
            // overload.
            return XmlUtils.ByteArrayAObjeto<Despacho_CaratulaRET>(ArchivoRET);
        }

        /// <summary>
        /// Leer Despacho_ItemsRET de una ruta de archivo
        /// </summary>
        /// <param name="RutaArchivoRET"></param>
        /// <returns></returns>
        public static Despacho_ItemsRET LeerRetItems(string RutaArchivoRET)
        {
            // Same as LeerRetCaratula but targets Despacho_ItemsRET. The caller must pick the
            // method that matches the file's content.
            return XmlUtils.ArchivoXmlAObjeto<Despacho_ItemsRET>(RutaArchivoRET);
        }

        /// <summary>
        /// Leer Despacho_ItemsRET de un Array de bytes
        /// </summary>
        /// <param name="ArchivoRET"></param>
        /// <returns></returns>
        public static Despacho_ItemsRET LeerRetItems(byte[] ArchivoRET)
        {
            // Byte array overload of LeerRetItems, built on XmlUtils.ByteArrayAObjeto.
            return XmlUtils.ByteArrayAObjeto<Despacho_ItemsRET>(ArchivoRET);
        }

    }
}
