using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GarneRen.General
{
    /// <summary>
    /// Signs XML with a certificate from the current user's personal store, checks XML signatures,
    /// and counts the signatures in a PDF.
    /// </summary>
    public static class FirmaDigitalUtils
    {
        /// <summary>
        /// Firma un XML
        /// </summary>
        /// <param name="RutaXML">Ruta del xml original</param>
        /// <param name="RutaXMLFirmado">Ruta donde lo guardara firmado</param>
        /// <param name="NroSerieCertificado">Numero de serie del certificado - Opcional</param>
        public static void FirmarXml(string RutaXML, string RutaXMLFirmado, string NroSerieCertificado = null)
        {
            //Seleccionar el certificado
            X509Certificate2 cert = null;
            if(NroSerieCertificado != null && NroSerieCertificado.Trim()!="")
            {
                cert = ObtenerCertificadoPorSerialNumber(NroSerieCertificado); 
            }
            else
            {
                cert = SeleccionarCertificados("Seleccione un certificado");
            }

            //Cargar el XML
            System.Security.Cryptography.Xml.SignedXml signedXml = new System.Security.Cryptography.Xml.SignedXml();
            // cert is null when no certificate matches the serial number or the dialog is
            // cancelled, and that throws here.
            signedXml.SigningKey = cert.PrivateKey;

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(RutaXML);

            //Referenciar el XML A FIRMAR
            System.Security.Cryptography.Xml.DataObject dataObject = new System.Security.Cryptography.Xml.DataObject();
            // Takes the children of the second top-level node, which assumes an XML declaration
            // followed by the root element. These children are wrapped in an Object with Id "COD",
            // which the reference "#COD" then signs.
            dataObject.Data = xmlDoc.ChildNodes[1].ChildNodes;
            dataObject.Id = "COD";
            signedXml.AddObject(dataObject);
            //La referencia a firmar
            System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();
            reference.Uri = "#COD";
            //Agrega referencia
            signedXml.AddReference(reference);
            //InfoKey
            System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
            // Only the public part (false) is exported, so KeyInfo carries the public key
            // alongside the certificate and subject name.
            String keyxml = cert.PrivateKey.ToXmlString(false);
            RSA rsaKey = RSA.Create();
            rsaKey.FromXmlString(keyxml);
            keyInfo.AddClause(new System.Security.Cryptography.Xml.RSAKeyValue(rsaKey));
            System.Security.Cryptography.Xml.KeyInfoX509Data keyinfo_data = new System.Security.Cryptography.Xml.KeyInfoX509Data(cert);
            keyinfo_data.AddSubjectName(cert.SubjectName.Name);
            keyInfo.AddClause(keyinfo_data);
            signedXml.KeyInfo = keyInfo;
            //cargar keys
            signedXml.ComputeSignature();
            System.Xml.XmlElement xmlDigitalSignature = signedXml.GetXml();

            string firma = xmlDigitalSignature.OuterXml;
            //Guardarlo en el lugar que indicaste
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(RutaXMLFirmado))
            {
                file.Write(firma);
            }

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(firma);

            System.Xml.XmlNode sig = doc.ChildNodes[0];
            // The Object with Id COD stays inside the signature: the reference #COD points at it,
            // and without it the saved signature could not be verified.
            //agregar al xml en la posicion que indique
            System.Xml.XmlNode xmlenfactura = xmlDoc.ChildNodes[1].ChildNodes[0].ChildNodes[0].ChildNodes[0];
            xmlenfactura.InnerXml = xmlenfactura.InnerXml + sig.OuterXml;
            //Guardarlo
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(RutaXMLFirmado))
            {
                file.Write(xmlDoc.OuterXml);
            }
        }

        /// <summary>
        /// Verifica si la firma es valida
        /// </summary>
        public static void ValidarFirmaXML(string XML)
        {
            //Asigna la firma al objeto SignedXml
            System.Security.Cryptography.Xml.SignedXml signedXml = new System.Security.Cryptography.Xml.SignedXml();

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.LoadXml(XML);
            System.Xml.XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Signature");
            signedXml.LoadXml((System.Xml.XmlElement)nodeList[0]);

            //Verifica la firma y saca un mensaje por consola
            if (signedXml.CheckSignature())
            {
                Console.WriteLine("Signature check OK");
            }
            else
            {
                Console.WriteLine("Signature check FAILED");
            }
        }

        /// <summary>
        /// Obtener el certificado mediante el Numero de Serie del Certificado
        /// </summary>
        /// <param name="serialnumber">El numero de serie del certificado</param>
        /// <returns>El objeto certificado o null si no fue encontrado</returns>
        public static X509Certificate2 ObtenerCertificadoPorSerialNumber(string serialnumber)
        {
            //Abrir el Almacen de Certificados
            System.Security.Cryptography.X509Certificates.X509Store fiStore = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            fiStore.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);

            // The comparison ignores case and surrounding spaces and returns the first certificate
            // that matches. Each candidate is echoed to the console.
            serialnumber = serialnumber.Trim().ToUpper();
            //Recorro los certificados buscando el que corresponda
            X509Certificate2Enumerator certificados = fiStore.Certificates.GetEnumerator();
            while (certificados.MoveNext())
            {
                X509Certificate2 x509Certificate2 = certificados.Current;
                string serial = x509Certificate2.SerialNumber.Trim().ToUpper();
                Console.WriteLine(serial + " - " + serialnumber);
                if (serial == serialnumber)
                {
                    return x509Certificate2;
                }
            }
            return null;
        }

        /// <summary>
        /// Selccionar un certificado entre los disponibles del usuario
        /// </summary>
        /// <param name="Mensaje">Mensaje</param>
        /// <returns>El certificado seleccionado</returns>
        public static X509Certificate2 SeleccionarCertificados(string Mensaje)
        {
            // Only certificates valid at this moment are offered. Returns null if the user picks
            // none.
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection collection = store.Certificates;
            X509Certificate2Collection fcollection = collection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(fcollection, "Certificados de usuarios disponibles.", Mensaje, X509SelectionFlag.SingleSelection);
            if (scollection.Count > 0)
            {
                return scollection[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the number of signature fields iTextSharp reports in the PDF.
        /// </summary>
        public static int CantidadFirmasPDF(byte[] PDF)
        {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(PDF);
            iTextSharp.text.pdf.AcroFields af = reader.AcroFields;
            iTextSharp.text.pdf.AcroFields.Item fi = af.GetFieldItem("Signature1");


            List<string> names = new List<string>(af.GetSignatureNames());

            return names.Count;
        }
    }

    public class PDFDatosLeidosFirma
    {
        public DateTime FechaFirma { get; set; }
        public string subjectDN { get; set; }
    }
}
