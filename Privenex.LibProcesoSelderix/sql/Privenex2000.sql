-- Database PRIVENEX2000 (JBA's tables) as ProcesoRETDA reads it through the HISTORIAL connection with three-part names:
-- the descriptions of customs offices, countries, currencies and units that the import/export reports join to
-- CARATULA_CARATULA and ITEMS_ARTICULOS by code (id), and the expense lines of an interno (HonorariosInterno).
-- Privenex.LibreriaProcesoEvritra/sql/Privenex2000.sql adds the Evritra library's JBACaratula.
IF OBJECT_ID(N'dbo.aduana', N'U') IS NULL
CREATE TABLE dbo.aduana (
    id nvarchar(10) NOT NULL PRIMARY KEY,
    descripcion nvarchar(100) NULL
)
GO
IF OBJECT_ID(N'dbo.PAIS', N'U') IS NULL
CREATE TABLE dbo.PAIS (
    id nvarchar(5) NOT NULL PRIMARY KEY,
    descripcion nvarchar(100) NULL
)
GO
IF OBJECT_ID(N'dbo.divisas', N'U') IS NULL
CREATE TABLE dbo.divisas (
    id nvarchar(5) NOT NULL PRIMARY KEY,
    descripcion nvarchar(100) NULL
)
GO
IF OBJECT_ID(N'dbo.unidades', N'U') IS NULL
CREATE TABLE dbo.unidades (
    id nvarchar(10) NOT NULL PRIMARY KEY,
    Descripcion nvarchar(100) NULL
)
GO
IF OBJECT_ID(N'dbo.JBADetalleGastos', N'U') IS NULL
CREATE TABLE dbo.JBADetalleGastos (
    Interno nvarchar(50) NOT NULL,
    ItemGasto nvarchar(10) NOT NULL,
    Valor decimal(18, 2) NULL
)
GO
