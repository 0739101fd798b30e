using System;
using System.Collections.Generic;
using System.Linq;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Mensaje de chat entre usuarios, servicios o clientes del Login, con quién lo vio.
    /// </summary>
    public class UtilidadesMensaje
    {
        public int ID { get; set; }
        public int UserIdEmisor { get; set; }
        public UtilidadesUsuario UsuarioEmisor { get; set; }
        public int? UserIdReceptor { get; set; }
        public int? ServicioID { get; set; }
        public int? ClienteID { get; set; }
        public int TipoMensajeID { get; set; }
        public string Texto { get; set; }
        public byte[] Archivo { get; set; }
        public string ExtensionArchivo { get; set; }
        public DateTime? FechaEnviado { get; set; }
        public bool Propio { get; set; }
        public bool ConversacionPrivada { get; set; }
        public List<UtilidadesMensajeVisto> Vistos { get; set; }

        /// <summary>
        /// Cantidad de usuarios, sin contar al emisor, que vieron el mensaje.
        /// </summary>
        public int CantidadVistosSinPropio()
        {
            return Vistos == null ? 0 : Vistos.Count(V => V.UserId != UserIdEmisor);
        }
    }
}
