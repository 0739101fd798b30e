-- Base de datos del Privenex Seti (F3101_Test): operaciones F3101 a presentar en Seti Aduana Nivel 4, sus
-- familias (un PDF cada una), los errores, los listados con que cada PC toma una operacion, las DJ presentadas
-- y la version de la base. Estados (F3101.Estado y FamiliasXF3101.Estado): ver DA.getDescripcionEstado.
-- DA y OperacionDA usan SQL directo: no hay procedimientos almacenados.

CREATE TABLE F3101 (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NroOperacion varchar(50) NOT NULL,
    FechaCreacion datetime NOT NULL DEFAULT (getdate()),
    Raiz varchar(500) NULL,
    Estado int NOT NULL DEFAULT (0),
    Listado int NULL,
    NameComputer varchar(256) NULL,
    TipoDocumentacion varchar(10) NULL,
    NroTicketEntregaAdicional varchar(50) NULL
)
GO

CREATE TABLE FamiliasXF3101 (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdF3101 int NOT NULL REFERENCES F3101 (Id),
    Familia varchar(100) NOT NULL,
    Path varchar(500) NOT NULL,
    Estado int NOT NULL DEFAULT (0),
    FechaProcesado datetime NULL,
    EsFinal int NOT NULL DEFAULT (0),
    Ticket varchar(500) NULL,
    SizeFile bigint NULL
)
GO

CREATE TABLE LogError (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdFamilia int NULL,
    Codigo int NULL,
    Descripcion varchar(4000) NULL,
    FechaLog datetime NOT NULL DEFAULT (getdate())
)
GO

CREATE TABLE Listado (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FechaInsert datetime NOT NULL DEFAULT (getdate())
)
GO

CREATE TABLE DJPresentada (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdFamilia int NOT NULL,
    Cuit varchar(20) NULL,
    Formulario varchar(20) NULL,
    Periodo varchar(20) NULL,
    Transaccion varchar(50) NULL,
    FechaPresentado varchar(50) NULL
)
GO

CREATE TABLE Version (
    Major int NOT NULL,
    Minor int NOT NULL,
    Build int NOT NULL,
    Revision int NOT NULL
)
GO

INSERT INTO Version (Major, Minor, Build, Revision) VALUES (1, 0, 0, 0)
GO
