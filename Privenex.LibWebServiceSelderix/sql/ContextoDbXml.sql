-- Tables mapped by ContextoDbXml (Privenex.LibWebServiceSelderix): InfoXML and RegistroAdvertencia.
-- Singular names, datetime columns and TipoXML stored as its int value, as the model maps them.
IF OBJECT_ID(N'dbo.InfoXML', N'U') IS NULL
CREATE TABLE [dbo].[InfoXML] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [TipoXML] int NOT NULL,
    [IdDocumento] nvarchar(max) NULL,
    [Destinacion] nvarchar(max) NULL,
    [FechaAlta] datetime NOT NULL,
    [FobTotal] decimal(18, 2) NULL,
    [Via] nvarchar(max) NULL,
    [Aduana] nvarchar(max) NULL,
    [PuertoDestino] nvarchar(max) NULL,
    [Pendiente] bit NOT NULL,
    [PathXml] nvarchar(max) NULL,
    [Embarque] nvarchar(max) NULL,
    [DocIdSelderix] nvarchar(max) NULL,
    [DocTipoSelderix] nvarchar(max) NULL,
    [Usuario] nvarchar(max) NULL,
    [NombreMaquina] nvarchar(max) NULL,
    CONSTRAINT [PK_dbo.InfoXML] PRIMARY KEY ([Id])
)
GO
IF OBJECT_ID(N'dbo.RegistroAdvertencia', N'U') IS NULL
CREATE TABLE [dbo].[RegistroAdvertencia] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [UltimaFechaRecepcionXml] datetime NOT NULL,
    CONSTRAINT [PK_dbo.RegistroAdvertencia] PRIMARY KEY ([Id])
)
GO
