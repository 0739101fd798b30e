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
