-- Database of the DamNet entity "HISTORIAL" (the processed dispatch XML data): the tables and columns that
-- privenex.simi's AccesoDatos reads and writes (written from its queries and its DAL.Entities classes).
CREATE TABLE dbo.CARATULA_CARATULA (
    DESPACHO nvarchar(50) NOT NULL PRIMARY KEY,
    DESTINACION nvarchar(10) NULL,
    COMPRADOR_VENDEDOR nvarchar(200) NULL,
    CUIT_IMPO_EXPO nvarchar(20) NULL,
    NOMBRE_IMPO_EXPO nvarchar(200) NULL,
    FECHA_OFICIALIZACION datetime NULL,
    IDENTIFICADOR_PROPIO nvarchar(50) NULL
);

CREATE TABLE dbo.ITEMS_ARTICULOS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    NRO_ITEM nvarchar(10) NOT NULL,
    POSICION_ARANCELARIA nvarchar(30) NULL,
    UNIDAD_DECLARADA nvarchar(10) NULL,
    CANTIDAD_DECLARADA nvarchar(30) NULL
);

CREATE TABLE dbo.ITEMS_SUBITEMS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    IDN_ITEM nvarchar(10) NOT NULL,
    NRO_SUBITEM nvarchar(10) NOT NULL,
    SUFIJOS_DE_VALOR nvarchar(max) NULL,
    CANTIDAD_DECLARADA nvarchar(30) NULL
);

CREATE TABLE dbo.ITEMS_INFORMACION_COMPLEMENTARIAS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IDN_DESPACHO nvarchar(50) NOT NULL,
    IDN_ITEM nvarchar(10) NOT NULL,
    CODIGO nvarchar(50) NOT NULL,
    VALOR nvarchar(max) NULL
);

CREATE TABLE dbo.unidades (
    id nvarchar(10) NOT NULL PRIMARY KEY,
    Descripcion nvarchar(100) NULL,
    simple nvarchar(20) NULL
);

-- Column order matters: AgregarImportador inserts VALUES (Cuit, Nombre, '', 0, Domicilio, Telefonos, Email, CodigoTel).
CREATE TABLE dbo.MOA_CuitImportadores (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CuitImportador nvarchar(20) NULL,
    NombreImportador nvarchar(200) NULL,
    CuitConsulta nvarchar(20) NULL,
    Seleccionado int NOT NULL DEFAULT 0,
    Domicilio nvarchar(300) NULL,
    Telefonos nvarchar(100) NULL,
    email nvarchar(200) NULL,
    CodigoTelefono nvarchar(20) NULL
);

-- AgregarVendedor inserts VALUES (Nombre, Pais, Domicilio, '').
CREATE TABLE dbo.MOA_Vendedores (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NombreVendedor nvarchar(200) NULL,
    Pais nvarchar(100) NULL,
    Domicilio nvarchar(300) NULL,
    CuitConsulta nvarchar(20) NULL
);

-- AgregarCuitEmpresaConsulta inserts VALUES (Cuit, Nombre, '').
CREATE TABLE dbo.MOA_CuitEmpresaConsulta (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cuit nvarchar(20) NULL,
    Nombre nvarchar(200) NULL,
    CuitUsuario nvarchar(20) NULL
);
