/*
 * Translates fixed Spanish interface strings into English, German or Portuguese using a table
 * written in code. Traducir looks up the Spanish text, ignoring case and surrounding spaces, in
 * the list that ObtenerTraducciones builds. It then picks the entry for the requested language. If
 * no key or no language entry matches, the input comes back unchanged. ObtenerTextoTraducciones
 * makes each table row from a Spanish key and three values, given in English, German, Portuguese
 * order. Nothing is cached or shared between calls, so adding a row means adding one line to
 * ObtenerTraducciones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Idioma;

namespace GarneRen.General
{
    /// <summary>
    /// Idioma Utils
    /// </summary>
    public static class IdiomaUtils
    {
        #region Métodos Públicos

        /// <summary>
        /// Traducir
        /// </summary>
        /// <param name="Texto"></param>
        /// <param name="IdiomaID"></param>
        /// <returns></returns>
        public static string Traducir(string Texto, int? IdiomaID)
        {
            // A null IdiomaID falls back to Español. The rows never carry an Español entry, so the
            // text is returned as given. Any other integer is cast without a range check, and a
            // value that is none of Ingles, Aleman or Portugues simply matches no entry, so the
            // input comes back unchanged as well.
            return Traducir(Texto, IdiomaID.HasValue ? (IdiomaEnum)IdiomaID.Value : IdiomaEnum.Español);
        }

        /// <summary>
        /// Traducir
        /// </summary>
        /// <param name="Texto"></param>
        /// <param name="Idioma"></param>
        /// <returns></returns>
        public static string Traducir(string Texto, IdiomaEnum Idioma)
        {
            // The table is rebuilt from scratch on every call and no list is kept between lookups,
            // so edits to ObtenerTraducciones take effect with no reset step.
            List<TextoTraducciones> Traducciones = ObtenerTraducciones();

            // Both the stored key and the input are trimmed and upper-cased (current culture)
            // before comparing, so "  ordenar " finds the "Ordenar" row. When two rows are equal
            // under this comparison, FirstOrDefault returns the earlier one. For example, "Tipos
            // de Documentos" in Ingles yields "Document types" from the first row with that key. A
            // null Texto throws here at Trim instead of being returned.
            TextoTraducciones TextoTraduccion = Traducciones.Where(T => T.Texto.Trim().ToUpper() == Texto.Trim().ToUpper()).FirstOrDefault();

            // Null means the text is not in the table at all, and the method goes straight to
            // returning the input.
            if (TextoTraduccion != null)
            {
                // Within the matched row, the entry whose Idioma equals the requested language is
                // taken. Rows only hold Ingles, Aleman and Portugues entries, so any other
                // language gives null.
                Traduccion Traduccion =
                    TextoTraduccion.Traducciones.Where(T => T.Idioma == Idioma).FirstOrDefault();

                if (Traduccion != null)
                {
                    // The stored value is returned exactly as written, without trimming; for
                    // example, the German value for "Página " keeps its trailing space while the
                    // English one has none.
                    return Traduccion.Traducido;
                }
            }

            // Reached when no key matches or the row has no entry for the language, so the caller
            // gets its own Spanish text back instead of an empty or null result.
            return Texto;
        }

        /// <summary>
        /// Obtener Textos Traducciones
        /// </summary>
        /// <returns></returns>
        public static List<TextoTraducciones> ObtenerTraducciones()
        {
            // Rows are appended in the order written here, and that order decides which row
            // Traducir returns when two keys are equal ignoring case and outer spaces. A row only
            // takes effect for a key if no earlier row has the same key.
            List<TextoTraducciones> Traducciones = new List<TextoTraducciones>();

            // Arguments go Spanish key first, then English, German and Portuguese. Swapping two of
            // them files a text under the wrong language without any error, since nothing checks
            // the values.
            Traducciones.Add(ObtenerTextoTraducciones("Descargar", "Download", "Herunterladen", "Baixar"));
            Traducciones.Add(ObtenerTextoTraducciones("Descargar PDF", "Download PDF", "Herunterladen PDF", "Baixar PDF"));
            Traducciones.Add(ObtenerTextoTraducciones("Descargar PDFs", "Download PDFs", "Herunterladen PDFs", "Baixar PDFs"));
            Traducciones.Add(ObtenerTextoTraducciones("Aplicar Filtros", "Apply filters", "Filter anwenden", "Aplicar Filtros"));
            Traducciones.Add(ObtenerTextoTraducciones("Exportar", "Export", "Exportieren", "Exportar"));
            Traducciones.Add(ObtenerTextoTraducciones("Crear Carpeta", "Create Folder", "Ordner erstellen", "Criar Pasta"));
            Traducciones.Add(ObtenerTextoTraducciones("Ordenar", "Order", "Auftrag", "Ordem"));
            Traducciones.Add(ObtenerTextoTraducciones("Crear Nuevo Documento", "Create New Document", "Neues Dokument erstellen", "Criar Novo Documento"));
            Traducciones.Add(ObtenerTextoTraducciones("Desde Plantilla", "From Template", "Von Vorlage", "Do modelo"));
            Traducciones.Add(ObtenerTextoTraducciones("Subir", "Upload", "Geh hinauf", "Envio"));
            Traducciones.Add(ObtenerTextoTraducciones("Subir Documentos", "Upload Documents", "Dokumente hochladen", "Fazer upload de documentos"));
            Traducciones.Add(ObtenerTextoTraducciones("Forma Masiva", "Massive way", "Massiver Weg", "Maneira massiva"));
            Traducciones.Add(ObtenerTextoTraducciones("Ver", "See", "Sehen", "Vejo"));
            Traducciones.Add(ObtenerTextoTraducciones("Eliminar", "Remove", "Entfernen", "Remover"));

            // The table holds menu captions, page titles, settings labels and whole sentences
            // alike. Each key is matched as one complete string, never word by word, so a sentence
            // only translates when passed in exactly, apart from case and outer spaces.
            Traducciones.Add(ObtenerTextoTraducciones("Notificaciones", "Notifications", "Benachrichtigungen", "Notificações"));
            Traducciones.Add(ObtenerTextoTraducciones("Un Documento", "A document", "Ein Dokument", "Um documento"));
            Traducciones.Add(ObtenerTextoTraducciones("Documentos", "Documents", "Unterlagen", "Documentos"));
            Traducciones.Add(ObtenerTextoTraducciones("Configuracion", "Setting", "Rahmen", "Configuração"));
            Traducciones.Add(ObtenerTextoTraducciones("Contactos", "Contacts", "Kontakte", "Contatos"));
            Traducciones.Add(ObtenerTextoTraducciones("Reportes", "Reports", "Berichte", "Relatórios"));
            Traducciones.Add(ObtenerTextoTraducciones("Firmar", "Sign", "Zeichen", "Placa"));

            Traducciones.Add(ObtenerTextoTraducciones("Crear Campos", "Create Fields", "Felder Erstellen", "Criar Campos"));
            Traducciones.Add(ObtenerTextoTraducciones("Agregar Nombre de Archivo", "Add file name", "Dateinamen hinzufügen", "Adicionar nome de arquivo"));

            Traducciones.Add(ObtenerTextoTraducciones("Ingresar PDF para configurar firma", "Upload PDF to configure signature", "Geben Sie pdf ein, um die Signatur zu konfigurieren", "Insira o pdf para configurar a assinatura"));

            Traducciones.Add(ObtenerTextoTraducciones("Configurar Firma", "Configure signature", "Signatur konfigurieren", "Configurar assinatura"));
            Traducciones.Add(ObtenerTextoTraducciones("Ingresar plantilla para crear documentos", "Enter template to create documents", "Geben Sie eine Vorlage ein, um Dokumente zu erstellen", "insira o modelo para criar documentos"));

            Traducciones.Add(ObtenerTextoTraducciones("Crear tipo de documento", "Create document type", "Dokumenttyp erstellen", "Criar tipo de documento"));

            // Month names are ordinary rows with no date handling. A caller must pass the exact
            // Spanish month name, such as "Enero", to get "January", "Januar" or "Janeiro".
            Traducciones.Add(ObtenerTextoTraducciones("Enero", "January", "Januar", "Janeiro"));
            Traducciones.Add(ObtenerTextoTraducciones("Febrero", "February", "Februar", "Fevereiro"));
            Traducciones.Add(ObtenerTextoTraducciones("Marzo", "March", "März", "Março"));
            Traducciones.Add(ObtenerTextoTraducciones("Abril", "April", "April", "Abril"));
            Traducciones.Add(ObtenerTextoTraducciones("Mayo", "May", "Mai", "Maio"));
            Traducciones.Add(ObtenerTextoTraducciones("Junio", "June", "Juni", "Junho"));
            Traducciones.Add(ObtenerTextoTraducciones("Julio", "July", "Juli", "Julho"));
            Traducciones.Add(ObtenerTextoTraducciones("Agosto", "August", "August", "Agosto"));
            Traducciones.Add(ObtenerTextoTraducciones("Septiembre", "September", "September", "Setembro"));
            Traducciones.Add(ObtenerTextoTraducciones("Octubre", "October", "Oktober", "Outubro"));
            Traducciones.Add(ObtenerTextoTraducciones("Noviembre", "November", "November", "Novembro"));
            Traducciones.Add(ObtenerTextoTraducciones("Diciembre", "December", "Dezember", "Dezembro"));

            Traducciones.Add(ObtenerTextoTraducciones("Cargando", "Loading", "Wird geladen", "Carregando"));
            Traducciones.Add(ObtenerTextoTraducciones("Cargando Documentos", "Loading Documents", "Dokumente laden", "Carregando documentos"));
            Traducciones.Add(ObtenerTextoTraducciones("Cargando Carpetas y Documentos", "Loading Folders and Documents", "Laden von Ordnern und Dokumenten", "Carregando pastas e documentos"));
 
            Traducciones.Add(ObtenerTextoTraducciones("Tipos de Documentos", "Document types", "Dokumenttypen", "Tipos de documentos"));
            Traducciones.Add(ObtenerTextoTraducciones("Configuracion Emails", "Emails Configuration", "E-Mail - Konfiguration", "Configuração de Emails"));
            Traducciones.Add(ObtenerTextoTraducciones("Configuracion RALBETO", "RALBETO configuration", "RALBETO - Konfiguration", "Configuração de RALBETO"));
            Traducciones.Add(ObtenerTextoTraducciones("Configuracion General", "General configuration", "Allgemeine Konfiguration", "Configuração geral"));

            Traducciones.Add(ObtenerTextoTraducciones("Guardar", "Save", "Speichern", "Salve"));

            Traducciones.Add(ObtenerTextoTraducciones("Notificar por unica vez", "Notify one time", "Einmal benachrichtigen", "Notificar uma vez"));
            Traducciones.Add(ObtenerTextoTraducciones("Reiterar envio de notificacion", "Reiterate sending notification", "Senden Sie die Benachrichtigung erneut", "Reiterar o envio de notificação"));
            Traducciones.Add(ObtenerTextoTraducciones("Notificar cuando haya un nuevo Documento disponible", "Notify when a new Document is available", "Benachrichtigen, wenn ein neues Dokument verfügbar ist", "Notificar quando um novo documento estiver disponível"));
            Traducciones.Add(ObtenerTextoTraducciones("Configurar Notificaciones RALBETO", "Configure RALBETO Notifications", "Konfigurieren Sie RALBETO-Benachrichtigungen", "Configurar notificações por RALBETO"));
            Traducciones.Add(ObtenerTextoTraducciones("Notificar cuando deba Firmar", "Notify when to Sign", "Benachrichtigen Sie, wann Sie unterschreiben müssen", "Notificar quando assinar"));
            Traducciones.Add(ObtenerTextoTraducciones("Notificar cuando Un Documento este Firmado por todos los firmantes", "Notify when a document is signed by all signers", "Benachrichtigen Sie, wenn ein Dokument von allen Unterzeichnern signiert wurde", "Notificar quando um documento for assinado por todos os signatários"));
            Traducciones.Add(ObtenerTextoTraducciones("Configurar Notificaciones Mail", "Configure E-mail Notifications", "Konfigurieren Sie E-Mail-Benachrichtigungen", "Configurar notificações por email"));

            // Keys with doubled inner spaces, as around "Receptor" here, only match input with the
            // same doubled spaces, because Trim removes outer whitespace only.
            Traducciones.Add(ObtenerTextoTraducciones("Hacer visible al  Receptor  los documentos que no han sido firmados por el Emisor", "Make visible to the Recipient the documents that have not been signed by the Issuer", "Machen Sie dem Empfänger die Dokumente sichtbar, die nicht vom Emittenten signiert wurden", "Tornar visíveis ao Destinatário os documentos que não foram assinados pelo Emitente"));
            Traducciones.Add(ObtenerTextoTraducciones("Hacer visible al  Empleado  los documentos que no han sido firmados por el Empleador", "Make visible to the Employee the documents that have not been signed by the Employer", "Machen Sie dem Mitarbeiter die Dokumente sichtbar, die nicht vom Arbeitgeber unterschrieben wurden", "Tornar visíveis para o empregado os documentos que não foram assinados pelo empregador"));
            Traducciones.Add(ObtenerTextoTraducciones("Permitir al  Receptor  descargar documentos sin firmar", "Allow Recipient to download unsigned documents", "Erlauben Sie dem Empfänger, nicht signierte Dokumente herunterzuladen", "Permitir que o destinatário baixe documentos não assinados"));
            Traducciones.Add(ObtenerTextoTraducciones("Permitir al  Empleado  descargar documentos sin firmar", "Allow Employee to download unsigned documents", "Erlauben Sie dem Mitarbeiter, nicht signierte Dokumente herunterzuladen", "Permitir que o funcionário baixe documentos não assinados"));
            Traducciones.Add(ObtenerTextoTraducciones("Restringir  al  Receptor  la visualizacion de los documentos si el documento del mes anterior no está firmado", "Restrict the Recipient from viewing the documents if the previous month's document is not signed", "Verhindern Sie, dass der Empfänger die Dokumente anzeigt, wenn das Dokument des Vormonats nicht signiert ist", "Impedir que o Destinatário visualize os documentos se o documento do mês anterior não estiver assinado"));
            Traducciones.Add(ObtenerTextoTraducciones("Restringir  al  Empleado  la visualizacion de los documentos si el documento del mes anterior no está firmado", "Restrict the Employee from viewing the documents if the previous month's document is not signed", "Verhindern Sie, dass der Mitarbeiter die Dokumente anzeigt, wenn das Dokument des Vormonats nicht signiert ist", "Impedir que o funcionário visualize os documentos se o documento do mês anterior não estiver assinado"));

            Traducciones.Add(ObtenerTextoTraducciones("Tipos de Documentos", "Types of Documents", "Arten von Dokumenten", "Tipos de Documentos"));
            Traducciones.Add(ObtenerTextoTraducciones("Aplicar filtros", "Apply filters", "Filter anwenden", "Aplicar filtros"));
            Traducciones.Add(ObtenerTextoTraducciones("Documentos Firmados con Observaciones", "Documents Signed with Observations", "Mit Beobachtungen signierte Dokumente", "Documentos assinados com observações"));
            Traducciones.Add(ObtenerTextoTraducciones("Documentos Firmados no conforme", "Non-conforming signed documents", "Nicht konforme unterschriebene Dokumente", "Documentos assinados não conformes"));
            Traducciones.Add(ObtenerTextoTraducciones("Es Su turno de Firmar", "It's Your Turn to Sign", "Sie sind an der Reihe zu unterschreiben", "É a sua vez de assinar"));
            Traducciones.Add(ObtenerTextoTraducciones("Fecha de creacion", "Creation date", "Erstellungsdatum", "Data de criação"));
            Traducciones.Add(ObtenerTextoTraducciones("Inicio", "Index", "Index", "índice"));
            Traducciones.Add(ObtenerTextoTraducciones("Notificaciones", "Notifications", "Benachrichtigungen", "Notificações"));

            Traducciones.Add(ObtenerTextoTraducciones("Crear Usuario", "Create User", "Benutzer erstellen", "Criar usuário"));
            Traducciones.Add(ObtenerTextoTraducciones("Enviar Mail de Registracion Masivo", "Send Mass Registration Mail", "Massenregistrierungsmail senden", "Enviar correio de registro em massa"));
            Traducciones.Add(ObtenerTextoTraducciones("Descargar Excel", "Download Excel", "Laden Sie Excel herunter", "Baixar Excel"));
            Traducciones.Add(ObtenerTextoTraducciones("Agregar Usuario existente a mi agenda", "Add existing User to my calendar", "Fügen Sie meinem Kalender einen vorhandenen Benutzer hinzu", "Adicionar usuário existente ao meu calendário"));


            Traducciones.Add(ObtenerTextoTraducciones("Imagen", "Image", "Bild", "Imagem"));
            Traducciones.Add(ObtenerTextoTraducciones("Usuario", "User", "Nutzer", "do utilizador"));
            Traducciones.Add(ObtenerTextoTraducciones("Nombre y Apellido", "Name and surname", "Name und Nachname", "Nome e sobrenome"));
            Traducciones.Add(ObtenerTextoTraducciones("Organizaciones", "Organizations", "Organisationen", "Organizações"));
            Traducciones.Add(ObtenerTextoTraducciones("Funciones", "Functions", "Eigenschaften", "Recursos"));
            Traducciones.Add(ObtenerTextoTraducciones("Buscar", "Search", "Suche", "Pesquisa"));
            Traducciones.Add(ObtenerTextoTraducciones("Ver todos", "See all", "Alles sehen", "Ver todos"));
            Traducciones.Add(ObtenerTextoTraducciones("Ver solo habilitados", "View only enabled", "Nur Ansicht aktiviert", "Somente visualização ativada"));
            Traducciones.Add(ObtenerTextoTraducciones("ver solo inhabilitados", "see only disabled", "siehe nur deaktiviert", "ver apenas desativado"));
            Traducciones.Add(ObtenerTextoTraducciones("Cantidad de Contactos", "Number of Contacts", "Anzahl der Kontakte", "Número de contatos"));
            Traducciones.Add(ObtenerTextoTraducciones("Contraseña", "Password", "Passwort", "Senha"));
            Traducciones.Add(ObtenerTextoTraducciones("Fecha Ingreso", "Admission date", "Aufnahmedatum", "Data de admissão"));
            Traducciones.Add(ObtenerTextoTraducciones("Fecha Egreso", "Date of discharge", "Ausgangsdatum", "Data de saída"));
            Traducciones.Add(ObtenerTextoTraducciones("Numeros Legajos", "File Numbers", "Dateinummern", "Números de arquivo"));
            Traducciones.Add(ObtenerTextoTraducciones("Agregar", "Add", "hinzufügen", "adicionar"));
            // The number in this key is literal text. A caller showing a different count, such as
            // 20, builds a string that matches no row and gets it back untranslated.
            Traducciones.Add(ObtenerTextoTraducciones("Mostrar Próximos 10 Documentos", "Show Next 10 Documents", "Nächste 10 Dokumente anzeigen", "Mostrar os próximos 10 documentos"));
            Traducciones.Add(ObtenerTextoTraducciones("Enviar mail de Registracion", "Send registration email", "Registrierungs-E-Mail senden", "Enviar email de registro"));
            Traducciones.Add(ObtenerTextoTraducciones("Modificar", "Modify", "Ändern", "Modificar"));
            Traducciones.Add(ObtenerTextoTraducciones("Seleccione Organizaciones", "Select Organizations", "Wählen Sie Organisationen", "Selecione Organizações"));
            Traducciones.Add(ObtenerTextoTraducciones("seleccione Sub-Organizaciones", "Select Sub-Organizations", "Wählen Sie Unterorganisationen aus", "Selecione Suborganizações"));
            // This key ends in a space, and Trim strips it on both sides of the comparison, so
            // "Página" and "Página " both match this row.
            Traducciones.Add(ObtenerTextoTraducciones("Página ", "Page", "Seite ", "Página "));
            Traducciones.Add(ObtenerTextoTraducciones("Eliminar", "Remove", "Entfernen", "Retirar"));

            return Traducciones;
        }

        /// <summary>
        /// ObtenerTextoTraducciones
        /// </summary>
        /// <param name="Texto"></param>
        /// <param name="TextoIngles"></param>
        /// <param name="TextoAleman"></param>
        /// <param name="TextoPortugues"></param>
        /// <returns></returns>
        public static TextoTraducciones ObtenerTextoTraducciones(string Texto, string TextoIngles, string TextoAleman, string TextoPortugues)
        {
            // Builds one table row by putting the Spanish key in Texto and adding the three
            // translations as separate Traduccion entries. The new object's Traducciones list must
            // already exist, because items are added to it straight after construction.
            TextoTraducciones TextoTraduccion = new TextoTraducciones();
            TextoTraduccion.Texto = Texto;
            // Entries are added in English, German, Portuguese order. Traducir searches them by
            // Idioma rather than by position, so this order does not affect lookup.
            TextoTraduccion.Traducciones.Add(new Traduccion() { Idioma = IdiomaEnum.Ingles, Traducido = TextoIngles });
            TextoTraduccion.Traducciones.Add(new Traduccion() { Idioma = IdiomaEnum.Aleman, Traducido = TextoAleman });
            TextoTraduccion.Traducciones.Add(new Traduccion() { Idioma = IdiomaEnum.Portugues, Traducido = TextoPortugues });

            return TextoTraduccion;
        }

        #endregion
    }
}
