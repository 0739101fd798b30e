-- Database of the DamNet entity "HISTORIAL" (the processed dispatch XML data): the tables and columns that
-- privenex.simi's AccesoDatos reads and writes (written from its queries and its DAL.Entities classes), apart from the
-- declaration tables CARATULA_CARATULA, ITEMS_ARTICULOS, ITEMS_SUBITEMS and ITEMS_INFORMACION_COMPLEMENTARIAS, which
-- Privenex.LibProcesoSelderix/sql/Historial.sql creates for every part (load both into the same database).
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
