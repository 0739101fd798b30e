using Privenex.Coordinador.Interfaces.Models;
using Privenex.JaldeMex.GeneralLIb.Util;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Coordinador.Interfaces.Shared
{
    /// <summary>
    /// Provides basic conection services for the CoordinadorDB
    /// </summary>
    public class CoordinadorDb
    {
        public readonly string ConnectionString;

        public CoordinadorDb(string ConnectionString)
        {
            // Whitespace-only strings are rejected as well as null, so a blank config value fails
            // at construction.
            if (string.IsNullOrWhiteSpace(ConnectionString))
            {
                throw new ArgumentNullException("NULL ConnectionString");
            }

            this.ConnectionString = ConnectionString;
        }

        public CoordinadorDb()
        {
            // Reads the connection string named "Server" from the application config; a missing
            // entry throws here rather than on first query.
            ConnectionString = ConfigurationManager.ConnectionStrings["Server"].ConnectionString;
        }

        /// <summary>
        /// Creates a VM Log
        /// </summary>
        /// <param name="TheLog"></param>
        /// <returns></returns>
        public int CreateVmLog(VmLog TheLog)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // SCOPE_IDENTITY returns the new row's identity from this insert only, and Single
                // throws if the batch yields no row.
                return connection.Query<int>("INSERT INTO [dbo].[Coordinador_VmLogs] (LogString, LogSessionId, LogVmId) VALUES(@LogString, @LogSessionId, @LogVmId); SELECT SCOPE_IDENTITY();", TheLog.AsDynamicParameters(ignoreParameters: new[] { "Id", "CreatedAt" }))
                    .Single();
            }
        }

        /// <summary>
        /// Retrieves a single service by name
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <returns></returns>
        public Service GetService(string ServiceName)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Query<Service>("SELECT * FROM [dbo].[Coordinador_Services] WHERE ServiceName = @ServiceName", new { ServiceName })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Updates the service matching the ID of the passed instance
        /// </summary>
        /// <param name="TheService"></param>
        public void UpdateService(Service TheService)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Execute("UPDATE [dbo].[Coordinador_Services] SET ServiceName = @ServiceName, ServiceLifeSpanSeconds = @ServiceLifeSpanSeconds, Multiuser = @Multiuser WHERE Id = @Id ", TheService.AsDynamicParameters());
            }
        }

        /// <summary>
        /// Creates a session
        /// </summary>
        /// <param name="SessionInstance"></param>
        public int CreateSession(Models.Session SessionInstance)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var TheParams = SessionInstance.AsDynamicParameters(ignoreParameters: new[] { "Id", "CreatedAt" });
                // Id and CreatedAt are left out of the parameters so the database assigns them;
                // VmReady is never written on insert.
                return connection.Query<int>("INSERT INTO [dbo].[Coordinador_Sessions] (Token, DurationSeconds, Active, Url, ServiceId, UserId, VirtualMachineId) VALUES (@Token, @DurationSeconds, @Active, @Url, @ServiceId, @UserId, @VirtualMachineId); SELECT SCOPE_IDENTITY();", TheParams)
                    .Single();
            }
        }

        /// <summary>
        /// Updates the Session matching the ID of the passed instance
        /// </summary>
        /// <param name="TheSession"></param>
        public void UpdateSession(Models.Session TheSession)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // VirtualMachineId is not in the SET list, so a session cannot be moved to another
                // machine through this method.
                connection.Execute("UPDATE [dbo].[Coordinador_Sessions] SET CreatedAt = @CreatedAt, Token = @Token, DurationSeconds = @DurationSeconds, Active = @Active, Url = @Url, ServiceId = @ServiceId, UserId = @UserId, VmReady = @VmReady WHERE Id = @Id ", TheSession.AsDynamicParameters());
            }
        }

        /// <summary>
        /// Creates a file record for a VM
        /// </summary>
        /// <param name="TheFile"></param>
        public int CreateVmFile(VmFile TheFile)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Deleted is not inserted, so new rows take the column default; GetIpFiles treats
                // NULL as not deleted.
                return connection.Query<int>("INSERT INTO [dbo].[Coordinador_VmFiles] (FileName, FilePath, VmId, SessionId, Hash, Downloaded) VALUES (@FileName, @FilePath, @VmId, @SessionId, @Hash, @Downloaded); SELECT SCOPE_IDENTITY();", TheFile.AsDynamicParameters())
                   .Single();
            }
        }

        /// <summary>
        /// Handles an upsert type operation on a VM's files.  Essentially it determines if a given file IS installed on a VM and if it is updates or if it ISN'T it creates it
        /// </summary>
        /// <param name="TheFile"></param>
        /// <returns></returns>
        public int UpsertVmFile(VmFile TheFile)
        {
            // The lookup filters on both Hash and VmId, so the same hash on another VM counts as a
            // new file.
            var Doc = GetVmFileByHashAndVm(TheFile.Hash, TheFile.VmId);

            // The VmId comparison repeats the query filter; a match from the query always has the
            // same VmId.
            if (Doc == null || Doc.VmId != TheFile.VmId)
                return CreateVmFile(TheFile);

            // On an existing file the return value is always 1, not the row id, so callers cannot
            // tell an update from a create with id 1.
            UpdateVmFileByHashAndVm(TheFile);
            return 1;
        }

        /// <summary>
        /// Creates a new service
        /// </summary>
        /// <param name="NewService"></param>
        public int CreateService(Service NewService)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var TheParams = NewService.AsDynamicParameters(ignoreParameters: new[] { "Id" });
                return connection.Query<int>("INSERT INTO [dbo].[Coordinador_Services] (ServiceName, ServiceLifeSpanSeconds, Multiuser) VALUES (@ServiceName, @ServiceLifeSpanSeconds, @Multiuser); SELECT SCOPE_IDENTITY();", TheParams)
                    .Single();
            }
        }

        /// <summary>
        /// Deletes a service by ID
        /// </summary>
        /// <param name="ServiceId"></param>
        public void DeleteService(int ServiceId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Execute("DELETE FROM [dbo].[Coordinador_Services] WHERE Id= @ServiceId", new { ServiceId });
            }
        }

        /// <summary>
        /// Deletes a user by ID
        /// </summary>
        /// <param name="UserId"></param>
        public void DeleteUser(int UserId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Execute("DELETE FROM [dbo].[Coordinador_Users] WHERE Id= @UserId", new { UserId });
            }
        }

        /// <summary>
        /// Retrieves a consumer's current session
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Models.Session GetSessionByUserId(int Id)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // If more than one active session exists for the user, only the first row the
                // server returns is used, with no defined order.
                return connection.Query<Models.Session>("SELECT * FROM [dbo].[Coordinador_Sessions] WHERE UserId= @Id AND Active = 1", new { Id })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the session by the VM id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Models.Session GetSessionByMachineId(int Id)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Query<Models.Session>("SELECT * FROM [dbo].[Coordinador_Sessions] WHERE VirtualMachineId = @Id AND Active = 1", new { Id })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns all sessions that are presently active
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Models.Session> GetActiveSessions()
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Dapper buffers results by default, so the rows are fully read before the
                // connection is disposed.
                return connection.Query<Models.Session>("SELECT * FROM [dbo].[Coordinador_Sessions] WHERE Active = 1");
            }

        }

        /// <summary>
        /// Gets a session via its token
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="IncludeInactive"></param>
        /// <returns></returns>
        public Models.Session GetSessionByToken(string Token, bool IncludeInactive = false)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // The inactive filter is appended as fixed text; the token itself stays a
                // parameter.
                return connection.Query<Models.Session>("SELECT * FROM [dbo].[Coordinador_Sessions] WHERE Token = @Token " + (IncludeInactive ? "" : "AND Active = 1"), new { Token })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets a session via its ipaddress
        /// </summary>
        /// <param name="IpAddress"></param>
        /// <returns></returns>
        public Models.Session GetSessionByIpAddress(string IpAddress)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Matches on IP through the machines table; an IP with no active session returns
                // null.
                return connection.Query<Models.Session>("SELECT sess.* FROM Coordinador_Sessions sess INNER JOIN VMS_MaquinasRensatix vms ON sess.VirtualMachineId = vms.ID WHERE IP = @IpAddress AND Active = 1", new { IpAddress })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets files within a VM by its ipaddress
        /// </summary>
        /// <param name="IpAddress"></param>
        /// <returns></returns>
        public IEnumerable<VmFile> GetIpFiles(string IpAddress)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Rows with Deleted NULL count as present, matching inserts that never set
                // Deleted.
                return connection.Query<VmFile>("SELECT vmf.* FROM [dbo].[Coordinador_VmFiles] vmf INNER JOIN VMS_MaquinasRensatix vms ON vmf.VmId = vms.ID WHERE IP = @IpAddress AND (DELETED = 0 OR DELETED IS NULL)", new { IpAddress });
            }
        }

        /// <summary>
        /// Checks to see if a given file is installed on a given VM as this behavior is pk
        /// </summary>
        /// <param name="Hash"></param>
        /// <param name="VmId"></param>
        /// <returns></returns>
        public VmFile GetVmFileByHashAndVm(string Hash, int? VmId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Query<VmFile>("SELECT * FROM [dbo].[Coordinador_VmFiles] WHERE Hash = @Hash AND VmId = @VmId", new { Hash, VmId })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns all users of the given ids, or all users if no ids are specified
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IEnumerable<User> GetUsers(params int[] Ids)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // An empty array returns every user, not none, because Dapper would expand an
                // empty IN list into invalid SQL.
                return
                    Ids != null && Ids.Any() ?
                        connection.Query<User>("SELECT * FROM [dbo].[Coordinador_Users] WHERE ID IN @Ids", new { Ids })
                                :
                        connection.Query<User>("SELECT * FROM [dbo].[Coordinador_Users]");
            }
        }

        /// <summary>
        /// Retrieves a user by its linked LoginUtils user id
        /// </summary>
        /// <param name="LoginUtilsId"></param>
        /// <returns></returns>
        public User GetUserByLoginUtilsId(int LoginUtilsId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Query<User>("SELECT TOP 1 * FROM [dbo].[Coordinador_Users] WHERE LoginUtilsId = @LoginUtilsId", new { LoginUtilsId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Updates the file whose ID matches the instance's ID
        /// </summary>
        /// <param name="TheFile"></param>
        public void UpdateVmFile(VmFile TheFile)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Query("UPDATE [dbo].[Coordinador_VmFiles] SET FileName = @FileName, FilePath = @FilePath, VmId = @VmId, SessionId = @SessionId, Hash = @Hash, Downloaded = @Downloaded, Deleted = @Deleted WHERE Id = @Id",TheFile.AsDynamicParameters());
            }
        }

        /// <summary>
        /// Updates the files whose Hash and VmId match the instance's properties
        /// </summary>
        /// <param name="TheFile"></param>
        public void UpdateVmFileByHashAndVm(VmFile TheFile)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Every row with this Hash and VmId is updated, and VmId and Hash themselves are
                // not changed.
                connection.Query("UPDATE [dbo].[Coordinador_VmFiles] SET FileName = @FileName, FilePath = @FilePath, SessionId = @SessionId, Downloaded = @Downloaded, Deleted = @Deleted WHERE Hash = @Hash AND VmId = @VmId", TheFile.AsDynamicParameters());
            }
        }

        /// <summary>
        /// Returns a user by its raw username.  Should only ever return ONE, though this method returns a list of Users
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public IEnumerable<User> GetUserByUsername(string Username)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Query<User>("SELECT * FROM [dbo].[Coordinador_Users] WHERE Username = @Username", new { Username });
            }
        }

        /// <summary>
        /// Updates a user instance in the database
        /// </summary>
        /// <param name="UpdatedUser"></param>
        public void UpdateUser(User UpdatedUser)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // The user row, its machine links and its service links are written on separate
                // connections without a transaction, so a failure part way leaves them mixed.
                connection.Execute("UPDATE [dbo].[Coordinador_Users] SET Username = @Username, Password = @Password, Admin = @Admin, LoginUtilsId = @LoginUtilsId WHERE Id = @Id", UpdatedUser.AsDynamicParameters(ignoreParameters: new[] { "Services", "VirtualMachines" }));
                UpdateUserMachines(UpdatedUser);
                UpdateUserServices(UpdatedUser);
            }
        }

        /// <summary>
        /// Updates a user's virtual machines by deleting them all and recreating them from the user's instance
        /// </summary>
        /// <param name="TheUser"></param>
        public void UpdateUserMachines(User TheUser)
        {
            // Deletes all links first; if the user's list is null or empty, the user ends with no
            // machines.
            DeleteUserMachines(TheUser.Id);
            CreateUserMachineRelation(Tuple.Create<int, IEnumerable<int>>(TheUser.Id, TheUser.VirtualMachines?.Select(x => x.ID)));
        }

        /// <summary>
        /// Updates a user's services by deleting them all and recreating them from the user's instance
        /// </summary>
        /// <param name="TheUser"></param>
        public void UpdateUserServices(User TheUser)
        {
            // Same as machines: a null or empty Services list clears all service links.
            DeleteUserServices(TheUser.Id);
            CreateUserServiceRelation(Tuple.Create<int, IEnumerable<int>>(TheUser.Id, TheUser.Services?.Select(x => x.Id)));
        }

        /// <summary>
        /// Gets services, either all of them or filtered by the ids passed in
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IEnumerable<Service> GetServices(int[] Ids = null)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Unlike GetUsers, an empty array is passed through to the IN query instead of
                // returning all rows.
                return
                    Ids != null ?
                        connection.Query<Service>("SELECT * FROM [dbo].[Coordinador_Services] WHERE ID IN @Ids", new { Ids }) :
                        connection.Query<Service>("SELECT * FROM [dbo].[Coordinador_Services]");
            }
        }

        public IEnumerable<Service> GetServices(int Id)
        {
            return GetServices(new int[] { Id });
        }

        /// <summary>
        /// Gets virtual machines, either all of them or filtered by the ids passed in
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IEnumerable<VirtualMachine> GetVirtualMachines(params int[] Ids)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return
                    Ids != null ?
                        connection.Query<VirtualMachine>("SELECT * FROM [dbo].[VMS_MaquinasRensatix] WHERE ID IN @Ids", new { Ids }) :
                        connection.Query<VirtualMachine>("SELECT * FROM [dbo].[VMS_MaquinasRensatix]");
            }
        }

        /// <summary>
        /// Retrieves a machine from our [VMS_MaquinasRensatix] table
        /// </summary>
        /// <param name="IpAddress"></param>
        /// <returns></returns>
        public VirtualMachine GetVirtualMachineByIp(string IpAddress)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.Query<VirtualMachine>("SELECT * FROM [dbo].[VMS_MaquinasRensatix] WHERE IP = @IpAddress", new { IpAddress })
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Creates a user in the DB
        /// </summary>
        /// <param name="TheUser"></param>
        public int CreateUser(User TheUser)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Admin is not inserted, so new users take the column default.
                return connection.Query<int>("INSERT INTO [dbo].[Coordinador_Users] (Username, Password, LoginUtilsId) VALUES(@Username, @Password, @LoginUtilsId); SELECT SCOPE_IDENTITY();", TheUser.AsDynamicParameters(ignoreParameters: new[] { "ID", "Services", "VirtualMachines" }))
                    .Single();
            }
        }

        /// <summary>
        /// Returns the services available to a given user
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public IEnumerable<Service> GetUserServices(int UserId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // The IDs are read before GetServices opens its own second connection.
                var ServiceIds = connection.Query<int>("SELECT ServiceId FROM [dbo].[Coordinador_Users_Services] WHERE UserId=@UserId", new { UserId });
                return GetServices(ServiceIds.ToArray());
            }
        }

        /// <summary>
        /// Returns the virtual machines available to a given user
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public IEnumerable<VirtualMachine> GetUserMachines(int UserId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var MachineIds = connection.Query<int>("SELECT VirtualMachineId FROM [dbo].[Coordinador_Users_VirtualMachines] WHERE UserId=@UserId", new { UserId });
                // Returns an empty list when no links exist, because GetVirtualMachines would fall
                // back to all machines only for null, not for empty.
                return MachineIds.Any() ? GetVirtualMachines(MachineIds.ToArray()) : new List<VirtualMachine>();
            }
        }

        /// <summary>
        /// Creates a relationship between a user and some machines
        /// </summary>
        /// <param name="UserMachineIds"></param>
        public void CreateUserMachineRelation(Tuple<int, IEnumerable<int>> UserMachineIds)
        {
            // Null or empty lists insert nothing; each id is inserted in its own statement, so
            // duplicates in the list become duplicate rows unless the table forbids them.
            if (UserMachineIds.Item2 == null || UserMachineIds.Item2.None()) return;

            using (var connection = new SqlConnection(ConnectionString))
            {
                foreach (var MachineId in UserMachineIds.Item2)
                    connection.Execute("INSERT INTO [dbo].[Coordinador_Users_VirtualMachines] (UserId, VirtualMachineId) VALUES(@UserId, @MachineId)", new { UserId = UserMachineIds.Item1, MachineId });
            }
        }

        /// <summary>
        /// Deletes all relationships between a given user and all of its VMs
        /// </summary>
        /// <param name="UserId"></param>
        public void DeleteUserMachines(int UserId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Query<VirtualMachine>("DELETE FROM [dbo].[Coordinador_Users_VirtualMachines] WHERE UserId = @UserId", new { UserId });
            }
        }

        /// <summary>
        /// Creates a relationship between a user and some services
        /// </summary>
        /// <param name="UserServiceIds"></param>
        public void CreateUserServiceRelation(Tuple<int, IEnumerable<int>> UserServiceIds)
        {
            if (UserServiceIds.Item2 == null || UserServiceIds.Item2.None())
                return;

            using (var connection = new SqlConnection(ConnectionString))
            {
                foreach (var ServiceId in UserServiceIds.Item2)
                    connection.Execute("INSERT INTO [dbo].[Coordinador_Users_Services] (UserId, ServiceId) VALUES(@UserId, @ServiceId)", new { UserId = UserServiceIds.Item1, ServiceId });
            }
        }

        /// <summary>
        /// Deletes all relationships between a given user and all of its Services
        /// </summary>
        /// <param name="UserId"></param>
        public void DeleteUserServices(int UserId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Query<VirtualMachine>("DELETE FROM [dbo].[Coordinador_Users_Services] WHERE UserId = @UserId", new { UserId });
            }
        }

        /// <summary>
        /// Returns all the machines who dont have an entry in Coordinador_Users_VirtualMachines
        /// </summary>
        /// <returns></returns>
        public IEnumerable<VirtualMachine> GetNonDedicatedVirtualMachines()
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // ID in the subquery resolves to the outer machine row, making this a per-machine
                // existence check.
                return connection.Query<VirtualMachine>("SELECT * FROM [dbo].VMS_MaquinasRensatix WHERE NOT EXISTS(SELECT * FROM [Coordinador_Users_VirtualMachines] WHERE VirtualMachineId = ID)");
            }
        }
    }
}
