/*
 * Status row for one terminal: ping, restart and monitor timestamps, IP and MAC address, robot
 * version, availability, login-holder details, coordinator URL, token and remaining session
 * seconds. Nullable DateTime fields let each time stay unset.
 */
using System;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.RensatixModel
{

    public class SimStatus
    {
        /// <summary>
        /// ID is the only property with SqlAttribute; its flags set WhereUpdate and WhereDelete and
        /// clear Actualizable.
        /// </summary>
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
        public int ID { get; set; }
        public long IdTerminal { get; set; }
        public int IdGrupo { get; set; }
        public DateTime? LastPing { get; set; }
        /// <summary>
        /// Nullable, so a ping type can be absent even when LastPing is set.
        /// </summary>
        public int? IdPingType { get; set; }
        public DateTime? RestartedAt { get; set; }
        public DateTime? MonitorPing { get; set; }
        public string TerminalIP { get; set; }
        public string TerminalMacAddress { get; set; }
        public string VersionRobot { get; set; }
        public string MonitorErrorMessage { get; set; }
        public bool Available { get; set; }
        public string LoginTitular_CUIT { get; set; }
        public DateTime? LoginTitular_Fecha { get; set; }
        public string LoginTitular_Aduana { get; set; }
        public string Coordinador_URL { get; set; }
        public int Coordinador_SegundosRestantesSesion { get; set; }
        public string Coordinador_Token { get; set; }
        public DateTime? FechaTelecarga { get; set; }

    }
}
