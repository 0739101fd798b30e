/*
 * Manages a pool of virtual machines for a coordinator service, keeping in-memory copies of
 * database rows (per-machine state, machine records, sessions) that are loaded through stored
 * procedures on `Servidor` and reloaded before most decisions. Callers use the `GetVm` overloads
 * and `ApagarVm` to obtain, start or stop machines, while `Monitorear` runs a maintenance cycle in
 * a fixed order. That cycle starts dedicated machines, syncs session tokens into the master table
 * and clears expired ones. It then shuts down idle machines and tops up the standby pool. Machines
 * are powered on and off through `Shell`, and each success is written back to the database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Privenex.Coordinador.Interfaces;
using Privenex.Coordinador.Interfaces.Models;
using System.Linq;
using System.Threading.Tasks;
using Privenex.VMService.Lib;
using System.Reflection;
using System.Diagnostics;

namespace Privenex.VMService
{
    public class Sistema : IVmService
    {
        /// <summary>
        /// Database access, used both to load the cached lists through stored procedures and to
        /// write state, token and flag changes.
        /// </summary>
        private SqlServer Servidor;
        /// <summary>
        /// Per-machine master table rows (state, token, `Dedicada`, `EnEspera`, service type);
        /// `GetMasterTableRensatix` replaces the whole list on each reload.
        /// </summary>
        private List<VMS_MaquinasMasterTableEstado> _ListMaquinasMasterTableEstados;
        /// <summary>
        /// Machine records, searched by `ID` to find the `Nombre` that `Shell` needs to start or
        /// stop a machine.
        /// </summary>
        private List<VirtualMachine> _ListMaquinasMarias;
        /// <summary>
        /// Machine state type rows, loaded once by the constructor.
        /// </summary>
        private List<VMS_MaquinasTiposEstado> _ListMaquinasTiposEstado;
        /// <summary>
        /// Operating system rows, loaded once by the constructor.
        /// </summary>
        private List<VMS_SistemasOperativos> _ListSistemasOperativos;
        /// <summary>
        /// Coordinator sessions; `InsertarTokensNuevos` reloads them, and their `Active` flag and
        /// `Token` decide which machines keep a token.
        /// </summary>
        private List<Session> _ListCoordinador_Sessions;

        /// <summary>
        /// Creates every list empty before loading, so the fields are never null even if a load
        /// fails. Each `Task.Run(...).Wait()` blocks until that load ends, so the loads run one
        /// after another. Any exception is logged and not rethrown, which leaves the object usable
        /// with whatever was loaded so far.
        /// </summary>
        public Sistema()
        {
            try
            {
                LogVersion();
                DateTime TimeStart = DateTime.Now;
                Servidor = new SqlServer();
                _ListMaquinasMasterTableEstados = new List<VMS_MaquinasMasterTableEstado>();
                _ListMaquinasMarias = new List<VirtualMachine>();
                _ListMaquinasTiposEstado = new List<VMS_MaquinasTiposEstado>();
                _ListSistemasOperativos = new List<VMS_SistemasOperativos>();
                _ListCoordinador_Sessions = new List<Session>();
                Task.Run(() => GetMasterTableRensatix()).Wait();
                Task.Run(() => GetMaquinasMarias()).Wait();
                Task.Run(() => GetMaquinasTiposEstado()).Wait();
                Task.Run(() => GetSistemasOperativos()).Wait();
                Task.Run(() => GetCoordinador_Sessions()).Wait();

                // Logs the time elapsed since `TimeStart`, covering all five loads.
                Log.Add($"Fin - Duracion del ciclo: {DateTime.Now - TimeStart}");
            }
            catch (Exception ex)
            {
                Log.Add($"{ex.Message} {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Logs the file version read from the executing assembly's file on disk.
        /// </summary>
        private void LogVersion()
        {
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            Log.Add($"Inicio, Sistema v. {fvi.FileVersion}");
        }

        /// <summary>
        /// Stops a machine only when its freshly reloaded state is `Encendido`; for any other state
        /// it does nothing. Failures are logged and never thrown to the caller.
        /// </summary>
        public void ApagarVm(int VmId)
        {
            try
            {

                Log.Add($"PrivenexCoordinador solicito el apagado de la maquina rensatix: {VmId}");

                // Reloads the master table so the state check below uses current database values,
                // not the cached ones.
                Task.Run(() => GetMasterTableRensatix()).Wait();

                var MaquinaEstado = _ListMaquinasMasterTableEstados.FirstOrDefault(x => x.ID_MaquinaRensatix == VmId);

                Log.Add($"Estado maquina: {MaquinaEstado.ID_MaquinaEstado}");

                if (MaquinaEstado.ID_MaquinaEstado == (int)MaquinasEstado.Encendido)
                {
                    var MaquinaRensatix = _ListMaquinasMarias.FirstOrDefault(x => x.ID == VmId);

                    if (Shell.ApagarMaquinaOnDemand(MaquinaRensatix.Nombre))
                    {
                        // State goes to `Apagado` and `EnEspera` to 0, so the standby top-up no
                        // longer counts this machine as a waiting standby.
                        Servidor.UpdateEstadoMaquinaRensatixMasterTable(MaquinaEstado.ID_MaquinaRensatix, MaquinasEstado.Apagado);
                        Servidor.UpdateEnEsperaRensatixMasterTable(MaquinaEstado.ID_MaquinaRensatix, 0);
                    }
                    else
                    {
                        Log.Add($"No se pudo apagar la maquina: {MaquinaRensatix.ID}");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Add($"Error{ex.ToString()}");
            }
        }

        /// <summary>
        /// Returns machines for a service. `InsertarTokensNuevos` first reloads sessions and the
        /// master table. Candidates come from two stored procedures. If there are enough, the first
        /// `Amount` are returned; otherwise powered-off, tokenless machines are started to fill the
        /// gap. On an exception it returns null with a generic message.
        /// </summary>
        public IEnumerable<VirtualMachine> GetVm(int Servicio, out string OutputMessage, int Amount = 1)
        {
            try
            {
                // The out parameter must be assigned on every path; starting from null makes the
                // later `+=` produce just the appended text.
                OutputMessage = null;

                Log.Add($"DEBUG - PrivenexCoordinador ha solicitado {Amount} PC'S con ID_Servicio: {Servicio}");

                InsertarTokensNuevos();

                Log.Add($"Obteniendo máquinas en espera.");

                var fullListMcasMarias = Servidor.RecuperarRegistros<VirtualMachine>("VMS_SP_GET_MaquinasByService", new { ID_TipoDeServicio = Servicio });
                var enColaListMcasMarias = Servidor.RecuperarRegistros<VirtualMachine>("VMS_SP_GET_MaquinasEnColaByService", new { ID_TipoDeServicio = Servicio });
                // Joins both results, dropping items that compare equal under `VirtualMachine`
                // equality.
                var listMcasMarias = fullListMcasMarias.Union(enColaListMcasMarias).ToList();

                Log.Add($"Máquinas en espera para el servicio {Servicio}: {listMcasMarias.Count}");

                VirtualMachine MaquinaRensatix = new VirtualMachine();
                int i = 0;
                // Example: `Amount` = 3 with 1 candidate enters this branch and tries to start 2
                // more machines.
                if (Amount > listMcasMarias.Count)
                {
                    // `i` caps the passes at the master table size. A failed start leaves the
                    // cached state `Apagado`, so the same machine would be picked again, and this
                    // bound still ends the loop.
                    while (Amount > listMcasMarias.Count && _ListMaquinasMasterTableEstados.Count > i)
                    {
                        i++;

                        // The choice is deterministic: it takes the highest `ID_MaquinaRensatix`
                        // with no token, state `Apagado` and the requested service. The result is
                        // null when no row qualifies.
                        int? IDmaquinaRandom = _ListMaquinasMasterTableEstados.OrderByDescending(y => y.ID_MaquinaRensatix).FirstOrDefault(x => string.IsNullOrWhiteSpace(x.Token) && x.ID_MaquinaEstado == (int)MaquinasEstado.Apagado && x.ID_TipoDeServicio == Servicio)?.ID_MaquinaRensatix;


                        Log.Add($"Id máquina random: {IDmaquinaRandom ?? -1}");


                        // A null ID matches no record, which sends the loop to the no-machines
                        // branch below.
                        MaquinaRensatix = _ListMaquinasMarias.FirstOrDefault(x => x.ID == IDmaquinaRandom);

                        Log.Add($"Máquina: {MaquinaRensatix?.Nombre ?? "NULL"}");

                        if (MaquinaRensatix == null)
                        {
                            Log.Add($"No hay máquinas disponibles.");
                            OutputMessage += $"Found no free machines for the given service.";
                            break;
                        }
                        else if (Shell.EncenderMaquina(MaquinaRensatix.Nombre) == true)
                        {
                            Servidor.UpdateEstadoMaquinaRensatixMasterTable(MaquinaRensatix.ID, MaquinasEstado.Encendido);
                            // Marking the cached row `Encendido` removes it from the next pass's
                            // filter, so the next pass picks a different machine.
                            _ListMaquinasMasterTableEstados.FirstOrDefault(x => x.ID_MaquinaRensatix == IDmaquinaRandom).ID_MaquinaEstado = (int)MaquinasEstado.Encendido;
                            // Tells the caller the machine was just powered on rather than already
                            // running.
                            MaquinaRensatix.FreshlyStarted = true;
                            listMcasMarias.Add(MaquinaRensatix);
                        }
                    }
                    listMcasMarias.ForEach(x =>
                    {
                        Log.Add($"PC asignada: {x.Nombre}");
                    });

                    // The list holds at most `Amount` machines. It holds fewer when no free
                    // machine was found, and then `OutputMessage` explains why.
                    return listMcasMarias;
                }
                else
                {
                    // `Take` yields at most `Amount` machines, in the order of the joined list.
                    var primerasMaquinas = listMcasMarias.Take(Amount);
                    listMcasMarias.ForEach(x =>
                    {
                        Log.Add($"PC asignada: {x.Nombre}");
                    });
                    return primerasMaquinas;
                }
            }
            catch (Exception ex)
            {
                Log.Add($"ERROR - {ex.Message} - {ex.StackTrace}");
                OutputMessage = $"Something went wrong.";
                return null;
            }
        }

        /// <summary>
        /// Returns one machine by ID and starts it when its cached state is anything other than
        /// `Encendido`, writing the new state to the database. It returns null when the start
        /// fails. Unlike the other overload, exceptions here reach the caller.
        /// </summary>
        public VirtualMachine GetVm(int VmId)
        {

            Log.Add($"DEBUG - PrivenexCoordinador ha solicitado la PC con ID: {VmId}");

            InsertarTokensNuevos();

            // `InsertarTokensNuevos` has just reloaded the master table, so this state is current.
            var MaquinaEstado = _ListMaquinasMasterTableEstados.FirstOrDefault(x => x.ID_MaquinaRensatix == VmId);
            var MaquinaRensatix = _ListMaquinasMarias.FirstOrDefault(x => x.ID == VmId);

            if (MaquinaEstado.ID_MaquinaEstado != (int)MaquinasEstado.Encendido)
            {
                Log.Add($"DEBUG - La maquina ID: {VmId} esta APAGADA");
                if (Shell.EncenderMaquina(MaquinaRensatix.Nombre) == true)
                {
                    Servidor.UpdateEstadoMaquinaRensatixMasterTable(MaquinaRensatix.ID, MaquinasEstado.Encendido);
                    MaquinaRensatix.FreshlyStarted = true;
                    return MaquinaRensatix;
                }
                else
                {
                    Log.Add($"No se pudo iniciar la máquina ID: {VmId}");
                    return null;
                }

            }
            else
            {
                Log.Add($"DEBUG - La maquina ID: {VmId} esta ENCENDIDA, retornando");
                // An already running machine is returned with `FreshlyStarted` cleared.
                MaquinaRensatix.FreshlyStarted = false;
                return MaquinaRensatix;
            }
        }

        /// <summary>
        /// One maintenance pass. The order matters. `InsertarTokensNuevos` reloads the master table
        /// that the later steps read. Expired tokens are cleared in the cache before the shutdown
        /// step, which shuts down only tokenless machines. The standby top-up runs last, after idle
        /// machines have been stopped.
        /// </summary>
        public void Monitorear()
        {
            LogVersion();
            DateTime TimeStart = DateTime.Now;

            Log.Add("DEBUG - Ejecutando funcion: IniciarMaquinasDedicadas()");
            IniciarMaquinasDedicadas();

            Log.Add("DEBUG - Ejecutando funcion: InsertarTokensNuevos()");
            InsertarTokensNuevos();

            Log.Add("DEBUG - Ejecutando funcion: RemoverTokensVencidosMasterTable()");
            RemoverTokensVencidosMasterTable();

            Log.Add("DEBUG - Ejecutando funcion: ApagarMaquinasSinTokenSalvoDedicadas()");
            ApagarMaquinasSinTokenSalvoDedicadas();

            Log.Add("DEBUG - Ejecutando funcion: VerificarMinimoDeMaquinasEnEspera()");
            VerificarMinimoDeMaquinasEnEspera();

            Log.Add($"Fin - Duracion del ciclo: {DateTime.Now - TimeStart}");
        }

        /// <summary>
        /// Starts each dedicated machine whose cached state is `Apagado`, writing `Encendido` only
        /// on success. The cache is not updated here; the reload in `InsertarTokensNuevos` picks up
        /// the change.
        /// </summary>
        private void IniciarMaquinasDedicadas()
        {
            var maquinasMariasDedicadasParaIniciar = _ListMaquinasMasterTableEstados.Where(x => x.Dedicada == 1 && x.ID_MaquinaEstado == (int)MaquinasEstado.Apagado).ToList();
            Log.Add($"DEBUG - Se encontraron {maquinasMariasDedicadasParaIniciar.Count} maquinas dedicadas apagadas para iniciar");
            foreach (var maquina in maquinasMariasDedicadasParaIniciar)
            {
                if (Shell.EncenderMaquina(_ListMaquinasMarias.FirstOrDefault(x => x.ID == maquina.ID_MaquinaRensatix).Nombre) == true)
                {
                    Servidor.UpdateEstadoMaquinaRensatixMasterTable(maquina.ID_MaquinaRensatix, MaquinasEstado.Encendido);
                }
            }
        }

        private void InsertarTokensNuevos()
        {
            Task.Run(() => GetCoordinador_Sessions()).Wait();
            bool todoOk = false;
            // Deferred query: each lookup below scans the freshly reloaded sessions, and when
            // several active sessions share a machine, the first one wins.
            var sesionesActivas = _ListCoordinador_Sessions.Where(x => x.Active);
            foreach (var vm in _ListMaquinasMasterTableEstados)
            {
                var SesionNoVencida = sesionesActivas.FirstOrDefault(x => x.VirtualMachineId == vm.ID_MaquinaRensatix);

                if (SesionNoVencida == null)
                {
                    // Clears the machine's token; `continue` skips the token write below.
                    if (Servidor.InsertTokenMasterTable(vm.ID_MaquinaRensatix, null))
                    {
                        Log.Add($"Dejé el token en null maquina rensatix: {vm.ID_MaquinaRensatix} en la master table desde Coordinador_Sessions");
                    }
                    continue;
                }
                else if (Servidor.InsertTokenMasterTable(vm.ID_MaquinaRensatix, SesionNoVencida.Token) == true)
                {
                    todoOk = true;
                    Log.Add($"Inserte el token para la maquina rensatix: {vm.ID_MaquinaRensatix} en la master table desde Coordinador_Sessions");
                }
            }
            if (todoOk == false)
            {
                Log.Add("DEBUG - No se encontraron nuevas Sesiones.");
            }

            Task.Run(() => GetMasterTableRensatix()).Wait();
        }
        /// <summary>
        /// Finds rows whose token belongs to an existing but inactive session. It nulls their token
        /// in the cache, so the shutdown step treats them as tokenless, and sends them to the
        /// database in one batch.
        /// </summary>
        private void RemoverTokensVencidosMasterTable()
        {
            List<VMS_MaquinasMasterTableEstado> Vencidos = new List<VMS_MaquinasMasterTableEstado>();

            foreach (var MaquinaEstado in _ListMaquinasMasterTableEstados)
            {
                var Sesion = _ListCoordinador_Sessions.FirstOrDefault(x => x.Token == MaquinaEstado.Token);

                if (Sesion != null && !Sesion.Active)
                {
                    MaquinaEstado.Token = null;
                    Vencidos.Add(MaquinaEstado);
                    Log.Add($"DEBUG - Token vencido: {Sesion.Token}");
                }

            }
            // Called even with an empty list; the count is logged only when the update reports
            // success.
            if (Servidor.UpdateTokensMasterTable(Vencidos))
            {
                Log.Add($"DEBUG - Se han quitado {Vencidos.Count} Tokens vencidos de la MasterTable");
            }
        }

        /// <summary>
        /// Shuts down machines that are non-dedicated, not on standby, tokenless and `Encendido`.
        /// The shutting-down flag is set first. It is reset only after a successful shutdown,
        /// together with the state and standby updates.
        /// </summary>
        private void ApagarMaquinasSinTokenSalvoDedicadas()
        {
            foreach (var maquina in _ListMaquinasMasterTableEstados)
            {
                if (maquina.Dedicada == 0 && maquina.EnEspera == 0 && string.IsNullOrEmpty(maquina.Token) && maquina.ID_MaquinaEstado == (int)MaquinasEstado.Encendido)
                {
                    var MaquinaRensatix = _ListMaquinasMarias.FirstOrDefault(x => x.ID == maquina.ID_MaquinaRensatix);
                    Servidor.FlagApagandoMasterTable(MaquinaRensatix.ID, 1);

                    if (Shell.ApagarMaquina(MaquinaRensatix.Nombre))
                    {
                        Servidor.UpdateEstadoMaquinaRensatixMasterTable(MaquinaRensatix.ID, MaquinasEstado.Apagado);
                        Servidor.UpdateEnEsperaRensatixMasterTable(MaquinaRensatix.ID, 0);
                        Servidor.FlagApagandoMasterTable(MaquinaRensatix.ID, 0);
                    }

                }
            }
        }

        /// <summary>
        /// Starts machines to keep a minimum number of idle standbys. It uses only non-dedicated
        /// rows and proceeds only while more of them are off standby than are powered on. Example:
        /// 5 non-dedicated rows, 4 with `EnEspera` 0 and 2 `Encendido` gives 4 &gt; 2, so it
        /// proceeds.
        /// </summary>
        private void VerificarMinimoDeMaquinasEnEspera()
        {
            var maquinasEnEspera = _ListMaquinasMasterTableEstados.Where(x => x.Dedicada == 0).ToList();
            int CantidadMaquinasAEncender = 0;

            if (maquinasEnEspera.Count(x => x.EnEspera == 0) > maquinasEnEspera.Count(x => x.ID_MaquinaEstado == (int)MaquinasEstado.Encendido))
            {
                // Convert.ToInt32 returns 0 for a missing setting. With CantidadMaquinasEnCola at 0, the
                // CantidadSobrante >= CantidadMaquinasEnCola check below always returns early, so nothing is started.
                var CantidadMaquinasEnCola = Convert.ToInt32(ConfigurationManager.AppSettings["CantidadMaquinasEnCola"]);
                Log.Add($"DEBUG - La cantidad de maquinas en cola seteada es de: {CantidadMaquinasEnCola}");
                // Counts idle standbys over all rows, dedicated ones included: `EnEspera` 1 and no
                // token.
                int CantidadSobrante = _ListMaquinasMasterTableEstados.Where(x => x.EnEspera == 1 && string.IsNullOrEmpty(x.Token)).ToList().Count();

                if (CantidadSobrante >= CantidadMaquinasEnCola)
                {
                    Log.Add("DEBUG - Ya hay maquinas en espera que satisfacen la cantidad minima seteada");
                    return;
                }

                // Example: CantidadMaquinasEnCola = 3 with one idle standby machine (CantidadSobrante = 1) gives 3 - 1
                // = 2 machines to start.
                if ((maquinasEnEspera.Count + CantidadMaquinasEnCola) > maquinasEnEspera.Count(x => x.ID_MaquinaEstado == (int)MaquinasEstado.Encendido))
                {
                    CantidadMaquinasAEncender = CantidadMaquinasEnCola - CantidadSobrante;
                }
                else
                {
                    CantidadMaquinasAEncender = maquinasEnEspera.Count - maquinasEnEspera.Count(x => x.ID_MaquinaEstado == (int)MaquinasEstado.Encendido);
                }
                // `i` counts attempts, failed starts included. The loop stops once it reaches
                // `CantidadMaquinasAEncender`; a target of 0 sets no cap.
                int i = 0;
                foreach (var maquina in maquinasEnEspera.Where(y => y.EnEspera == 0 && string.IsNullOrWhiteSpace(y.Token)).ToList())
                {
                    var MaquinaRensatix = _ListMaquinasMarias.FirstOrDefault(x => x.ID == maquina.ID_MaquinaRensatix);
                    if (Shell.EncenderMaquina(MaquinaRensatix.Nombre) == true)
                    {
                        Servidor.UpdateEstadoMaquinaRensatixMasterTable(MaquinaRensatix.ID, MaquinasEstado.Encendido);
                        // Setting `EnEspera` to 1 makes later cycles count the machine in
                        // `CantidadSobrante` and keeps the shutdown step from stopping it.
                        Servidor.UpdateEnEsperaRensatixMasterTable(MaquinaRensatix.ID, 1);
                    }
                    i++;
                    if (CantidadMaquinasAEncender != 0 && CantidadMaquinasAEncender == i)
                    {
                        break;
                    }
                }
            }
        }

        #region Metodos con acceso a DB

        /// <summary>
        /// Each loader below replaces its list with a new one from a stored procedure. Callers
        /// block on it with `Wait`, so the field is set before they continue.
        /// </summary>
        private async Task GetCoordinador_Sessions()
        {
            _ListCoordinador_Sessions = await Task.Run(() => Servidor.RecuperarRegistros<Session>("VMS_SP_GET_oordinador_Sessions"));
        }

        private async Task GetSistemasOperativos()
        {
            _ListSistemasOperativos = await Task.Run(() => Servidor.RecuperarRegistros<VMS_SistemasOperativos>("VMS_SP_GET_SistemasOperativos"));
        }

        private async Task GetMaquinasTiposEstado()
        {
            _ListMaquinasTiposEstado = await Task.Run(() => Servidor.RecuperarRegistros<VMS_MaquinasTiposEstado>("VMS_SP_GET_MaquinasTiposEstado"));
        }

        /// <summary>
        /// Reloaded by the constructor, `ApagarVm` and `InsertarTokensNuevos`, so most decisions
        /// read the state stored in the database.
        /// </summary>
        private async Task GetMasterTableRensatix()
        {
            _ListMaquinasMasterTableEstados = await Task.Run(() => Servidor.RecuperarRegistros<VMS_MaquinasMasterTableEstado>("VMS_SP_GET_MaquinasMasterTableEstado"));
        }
        private async Task GetMaquinasMarias()
        {
            _ListMaquinasMarias = await Task.Run(() => Servidor.RecuperarRegistros<VirtualMachine>("VMS_SP_GET_MaquinasRensatix"));
        }

        #endregion
    }
}
