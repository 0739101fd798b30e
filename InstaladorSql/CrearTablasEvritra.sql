-- Tables mapped by ContextoDbXml (Privenex.LibWebServiceEvritra): InfoXML, ErrorXML and RegistroAdvertencia.
-- Singular names and datetime columns, as the model maps them; each is created only when missing.
IF OBJECT_ID(N'dbo.InfoXML', N'U') IS NULL
CREATE TABLE [dbo].[InfoXML] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [FechaAlta] datetime NOT NULL,
    [NroDocTransporte] nvarchar(max) NULL,
    [NroFactura] nvarchar(max) NULL,
    [PathXml] nvarchar(max) NULL,
    [Pendiente] bit NOT NULL,
    CONSTRAINT [PK_dbo.InfoXML] PRIMARY KEY ([Id])
)
GO
IF OBJECT_ID(N'dbo.ErrorXML', N'U') IS NULL
CREATE TABLE [dbo].[ErrorXML] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [FechaAlta] datetime NOT NULL,
    [NombreArchivo] nvarchar(max) NULL,
    [Mensaje] nvarchar(max) NULL,
    [Excepcion] nvarchar(max) NULL,
    [StackTrace] nvarchar(max) NULL,
    [Activo] bit NOT NULL,
    CONSTRAINT [PK_dbo.ErrorXML] PRIMARY KEY ([Id])
)
GO
IF OBJECT_ID(N'dbo.RegistroAdvertencia', N'U') IS NULL
CREATE TABLE [dbo].[RegistroAdvertencia] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [UltimaFechaRecepcionXml] datetime NOT NULL,
    CONSTRAINT [PK_dbo.RegistroAdvertencia] PRIMARY KEY ([Id])
)
GO
-- Tables of the Evritra process (Privenex.LibreriaProcesoEvritra): one row per carátula and one per article of its
-- Evritra invoice, with the tariff position and suffixes the catalogue or the user gave it (EstadoNCM: 0 error, 1 OK).
IF OBJECT_ID(N'dbo.CaratulaEvritra', N'U') IS NULL
CREATE TABLE [dbo].[CaratulaEvritra] (
    [InternoNro] varchar(20) NOT NULL,
    [NroOficializacion] varchar(50) NULL,
    [NroCatalogo] varchar(20) NULL,
    [FechaAlta] datetime NOT NULL,
    CONSTRAINT [PK_CaratulaEvritra] PRIMARY KEY ([InternoNro])
)
GO
IF OBJECT_ID(N'dbo.ArticuloEvritra', N'U') IS NULL
CREATE TABLE [dbo].[ArticuloEvritra] (
    [InternoNro] varchar(20) NOT NULL,
    [LineaNro] int NOT NULL,
    [ArticuloNro] varchar(80) NOT NULL,
    [Descripcion] nvarchar(4000) NULL,
    [Cantidad] decimal(18, 4) NOT NULL,
    [UnidadDeclarada] varchar(10) NULL,
    [Unitario] decimal(18, 4) NOT NULL,
    [Total] decimal(18, 2) NOT NULL,
    [NCMActual] varchar(15) NULL,
    [Sufijos] varchar(255) NULL,
    [PaisOrigen] varchar(3) NULL,
    [CantidadEstadistica] decimal(18, 4) NULL,
    [UnidadEstadistica] nvarchar(255) NULL,
    [UnidadEspecifica] nvarchar(255) NULL,
    [EstadoNCM] int NOT NULL,
    CONSTRAINT [PK_ArticuloEvritra] PRIMARY KEY ([InternoNro], [LineaNro]),
    CONSTRAINT [FK_ArticuloEvritra_CaratulaEvritra] FOREIGN KEY ([InternoNro]) REFERENCES [dbo].[CaratulaEvritra] ([InternoNro])
)
GO
