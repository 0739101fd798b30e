-- Database of the Coordinador (connection strings "Server" of 004's CoordinadorDb and "ServerProduccion" of
-- 042's Sistema): the Coordinador_* tables that CoordinadorDb reads and writes, the VMS_* tables of the machine
-- pool (019's VMS_* classes) and the stored procedures Sistema calls (written from their callers).
-- ID_MaquinaEstado: 1 = Encendido (Running), 2 = Apagado (Off), as MaquinasEstado in 004.

CREATE TABLE dbo.VMS_SistemasOperativos (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(100) NULL
);

CREATE TABLE dbo.VMS_MaquinasTiposEstado (
    ID int NOT NULL PRIMARY KEY,
    Estado nvarchar(50) NULL
);

INSERT INTO dbo.VMS_MaquinasTiposEstado (ID, Estado) VALUES (1, 'Encendido');
INSERT INTO dbo.VMS_MaquinasTiposEstado (ID, Estado) VALUES (2, 'Apagado');

CREATE TABLE dbo.VMS_MaquinasRensatix (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ID_SistemaOperativo int NOT NULL DEFAULT 0,
    Nombre nvarchar(100) NULL,
    IP nvarchar(50) NULL,
    Usuario nvarchar(100) NULL,
    Contraseña nvarchar(100) NULL
);

-- One row per machine: its state, its current session token, its service and the flags the cycle uses.
CREATE TABLE dbo.VMS_MaquinasMasterTableEstado (
    ID_MaquinaRensatix int NOT NULL PRIMARY KEY,
    ID_MaquinaEstado int NOT NULL DEFAULT 2,
    CPUUsage nvarchar(50) NULL,
    MemoryAssigned nvarchar(50) NULL,
    Version nvarchar(50) NULL,
    Token nvarchar(100) NULL,
    Inicio datetime NULL,
    Apagado datetime NULL,
    ID_TipoDeServicio int NOT NULL DEFAULT 1,
    Dedicada int NOT NULL DEFAULT 0,
    EnEspera int NOT NULL DEFAULT 0,
    Apagando int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.Coordinador_Services (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ServiceName nvarchar(100) NULL,
    ServiceLifeSpanSeconds int NOT NULL DEFAULT 0,
    Multiuser bit NOT NULL DEFAULT 0
);

-- The ids of CoordinadorServices (004).
INSERT INTO dbo.Coordinador_Services (ServiceName, ServiceLifeSpanSeconds, Multiuser) VALUES ('Cabina', 3600, 0);
INSERT INTO dbo.Coordinador_Services (ServiceName, ServiceLifeSpanSeconds, Multiuser) VALUES ('Capacitación', 3600, 1);
INSERT INTO dbo.Coordinador_Services (ServiceName, ServiceLifeSpanSeconds, Multiuser) VALUES ('OficinaVirtual', 3600, 0);
INSERT INTO dbo.Coordinador_Services (ServiceName, ServiceLifeSpanSeconds, Multiuser) VALUES ('Advanced', 3600, 0);

CREATE TABLE dbo.Coordinador_Users (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Username nvarchar(100) NULL,
    Password nvarchar(200) NULL,
    Admin bit NOT NULL DEFAULT 0,
    LoginUtilsId int NULL
);

CREATE TABLE dbo.Coordinador_Users_Services (
    UserId int NOT NULL,
    ServiceId int NOT NULL
);

CREATE TABLE dbo.Coordinador_Users_VirtualMachines (
    UserId int NOT NULL,
    VirtualMachineId int NOT NULL
);

CREATE TABLE dbo.Coordinador_Sessions (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Token nvarchar(100) NULL,
    ServiceId int NOT NULL,
    UserId int NOT NULL,
    VirtualMachineId int NOT NULL,
    DurationSeconds int NOT NULL DEFAULT 0,
    Active bit NOT NULL DEFAULT 1,
    Url nvarchar(500) NULL,
    VmReady bit NOT NULL DEFAULT 0,
    CreatedAt datetime NOT NULL DEFAULT GETDATE()
);

CREATE TABLE dbo.Coordinador_VmFiles (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FileName nvarchar(260) NULL,
    FilePath nvarchar(1000) NULL,
    VmId int NULL,
    SessionId int NULL,
    Hash nvarchar(100) NULL,
    Downloaded bit NOT NULL DEFAULT 0,
    Deleted bit NULL DEFAULT 0
);

CREATE TABLE dbo.Coordinador_VmLogs (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LogString nvarchar(max) NULL,
    LogSessionId int NULL,
    LogVmId int NOT NULL,
    CreatedAt datetime NOT NULL DEFAULT GETDATE()
);
GO

CREATE PROCEDURE dbo.VMS_SP_GET_MaquinasRensatix
AS
BEGIN
    SELECT * FROM dbo.VMS_MaquinasRensatix;
END
GO

CREATE PROCEDURE dbo.VMS_SP_GET_MaquinasMasterTableEstado
AS
BEGIN
    SELECT * FROM dbo.VMS_MaquinasMasterTableEstado;
END
GO

CREATE PROCEDURE dbo.VMS_SP_GET_MaquinasTiposEstado
AS
BEGIN
    SELECT * FROM dbo.VMS_MaquinasTiposEstado;
END
GO

CREATE PROCEDURE dbo.VMS_SP_GET_SistemasOperativos
AS
BEGIN
    SELECT * FROM dbo.VMS_SistemasOperativos;
END
GO

-- The active sessions, plus the ended ones whose token is still on a machine (so the cycle can clear it).
-- The name is the one Sistema calls.
CREATE PROCEDURE dbo.VMS_SP_GET_oordinador_Sessions
AS
BEGIN
    SELECT * FROM dbo.Coordinador_Sessions
    WHERE Active = 1 OR Token IN (SELECT Token FROM dbo.VMS_MaquinasMasterTableEstado WHERE Token IS NOT NULL);
END
GO

-- Machines of the service that are on, free and not waiting in the standby queue.
CREATE PROCEDURE dbo.VMS_SP_GET_MaquinasByService
    @ID_TipoDeServicio int
AS
BEGIN
    SELECT m.* FROM dbo.VMS_MaquinasRensatix m
    INNER JOIN dbo.VMS_MaquinasMasterTableEstado e ON e.ID_MaquinaRensatix = m.ID
    WHERE e.ID_TipoDeServicio = @ID_TipoDeServicio AND e.ID_MaquinaEstado = 1 AND e.Dedicada = 0 AND e.EnEspera = 0
      AND e.Apagando = 0 AND (e.Token IS NULL OR e.Token = '');
END
GO

-- Machines of the service kept on in the standby queue (EnEspera = 1) and still free.
CREATE PROCEDURE dbo.VMS_SP_GET_MaquinasEnColaByService
    @ID_TipoDeServicio int
AS
BEGIN
    SELECT m.* FROM dbo.VMS_MaquinasRensatix m
    INNER JOIN dbo.VMS_MaquinasMasterTableEstado e ON e.ID_MaquinaRensatix = m.ID
    WHERE e.ID_TipoDeServicio = @ID_TipoDeServicio AND e.ID_MaquinaEstado = 1 AND e.EnEspera = 1
      AND e.Apagando = 0 AND (e.Token IS NULL OR e.Token = '');
END
GO
