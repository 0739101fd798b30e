-- Database "Robot" (connection string Robot, ConnectionString.Robot()): the robot's event queue and the tables
-- 001's RensatixDA classes read and write (written from their queries and 038's RensatixModel classes).

CREATE TABLE dbo.Events (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Description nvarchar(max) NULL,
    Source bigint NOT NULL DEFAULT 0,
    Destination bigint NOT NULL DEFAULT 0,
    Inserted datetime NULL,
    Served datetime NULL,
    ProcesoID int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.Files (
    FileID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FileName nvarchar(260) NULL,
    FileContent nvarchar(max) NULL,
    OwnerSourceID int NOT NULL DEFAULT 0
);

-- One row per robot terminal.
CREATE TABLE dbo.SimStatus (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdTerminal bigint NOT NULL,
    IdGrupo int NOT NULL DEFAULT 1,
    LastPing datetime NULL,
    IdPingType int NULL,
    RestartedAt datetime NULL,
    MonitorPing datetime NULL,
    TerminalIP nvarchar(50) NULL,
    TerminalMacAddress nvarchar(50) NULL,
    VersionRobot nvarchar(50) NULL,
    MonitorErrorMessage nvarchar(max) NULL,
    Available bit NOT NULL DEFAULT 0,
    LoginTitular_CUIT nvarchar(20) NULL,
    LoginTitular_Fecha datetime NULL,
    LoginTitular_Aduana nvarchar(10) NULL,
    Coordinador_URL nvarchar(500) NULL,
    Coordinador_SegundosRestantesSesion int NOT NULL DEFAULT 0,
    Coordinador_Token nvarchar(100) NULL,
    FechaTelecarga datetime NULL
);

CREATE TABLE dbo.Grupos (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(100) NULL
);

CREATE TABLE dbo.GruposUsuarios (
    GrupoID int NOT NULL,
    UserId int NOT NULL
);

CREATE TABLE dbo.GruposDespachantes (
    GrupoID int NOT NULL,
    CuitDespachante nvarchar(20) NOT NULL
);

-- Origen: OrigenCodeExceptionTypesEnum (1 Usuario, 2 Aplicacion, 3 Password).
CREATE TABLE dbo.CodeExceptionTypes (
    ID int NOT NULL PRIMARY KEY,
    Description nvarchar(500) NULL,
    Origen int NOT NULL DEFAULT 2
);

CREATE TABLE dbo.Licencias_Convertidas (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Declaracion nvarchar(50) NULL,
    Cuerpo nvarchar(max) NULL
);
