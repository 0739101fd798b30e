using System.IO;
using System.Xml.Serialization;

namespace GarneRen.General
{
    /// <summary>
    /// Deserialización de XML (archivo, bytes o texto) a objetos con XmlSerializer.
    /// </summary>
    public static class XmlUtils
    {
        public static T ArchivoXmlAObjeto<T>(string RutaArchivo)
        {
            using (FileStream F = File.OpenRead(RutaArchivo))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(F);
            }
        }

        public static T ByteArrayAObjeto<T>(byte[] Bytes)
        {
            using (MemoryStream M = new MemoryStream(Bytes))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(M);
            }
        }

        public static T StringXmlAObjeto<T>(string Xml)
        {
            using (StringReader R = new StringReader(Xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(R);
            }
        }
    }
}
