-- Stored procedures of 046's DA classes (MOA_CuitImportadoresDA, MOA_CuitEmpresaConsultaDA) in the database of the
-- DamNet entity "HISTORIAL", written from their callers. The tables MOA_CuitImportadores and MOA_CuitEmpresaConsulta
-- are created by privenex.simi/sql/ProcesoXml.sql (same database); run that script first.
-- Insert: @Id comes back as OUTPUT; a RETURN value above 0 means error. LoadDynamically: a NULL argument does not filter.

CREATE PROCEDURE dbo.sp_MOA_CuitImportadoresInsert
    @Id int OUTPUT, @CuitImportador nvarchar(20), @NombreImportador nvarchar(200), @CuitConsulta nvarchar(20), @Seleccionado int
AS
BEGIN
    INSERT INTO dbo.MOA_CuitImportadores (CuitImportador, NombreImportador, CuitConsulta, Seleccionado)
    VALUES (@CuitImportador, @NombreImportador, @CuitConsulta, @Seleccionado);
    SET @Id = SCOPE_IDENTITY();
    RETURN 0;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitImportadoresUpdate
    @Id int, @CuitImportador nvarchar(20), @NombreImportador nvarchar(200), @CuitConsulta nvarchar(20), @Seleccionado int
AS
BEGIN
    UPDATE dbo.MOA_CuitImportadores
    SET CuitImportador = @CuitImportador, NombreImportador = @NombreImportador, CuitConsulta = @CuitConsulta, Seleccionado = @Seleccionado
    WHERE Id = @Id;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitImportadoresDelete
    @Id int
AS
BEGIN
    DELETE FROM dbo.MOA_CuitImportadores WHERE Id = @Id;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitImportadoresLoadAll
AS
BEGIN
    SELECT Id, CuitImportador, NombreImportador, CuitConsulta, Seleccionado FROM dbo.MOA_CuitImportadores ORDER BY NombreImportador;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitImportadoresLoadByPrimaryKey
    @Id int
AS
BEGIN
    SELECT Id, CuitImportador, NombreImportador, CuitConsulta, Seleccionado FROM dbo.MOA_CuitImportadores WHERE Id = @Id;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitImportadoresLoadDynamically
    @Id int = NULL, @CuitImportador nvarchar(20) = NULL, @NombreImportador nvarchar(200) = NULL, @CuitConsulta nvarchar(20) = NULL,
    @Seleccionado int = NULL
AS
BEGIN
    SELECT Id, CuitImportador, NombreImportador, CuitConsulta, Seleccionado FROM dbo.MOA_CuitImportadores
    WHERE (@Id IS NULL OR Id = @Id) AND (@CuitImportador IS NULL OR CuitImportador = @CuitImportador)
      AND (@NombreImportador IS NULL OR NombreImportador = @NombreImportador) AND (@CuitConsulta IS NULL OR CuitConsulta = @CuitConsulta)
      AND (@Seleccionado IS NULL OR Seleccionado = @Seleccionado);
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitEmpresaConsultaInsert
    @Id int OUTPUT, @Cuit nvarchar(20), @Nombre nvarchar(200)
AS
BEGIN
    INSERT INTO dbo.MOA_CuitEmpresaConsulta (Cuit, Nombre) VALUES (@Cuit, @Nombre);
    SET @Id = SCOPE_IDENTITY();
    RETURN 0;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitEmpresaConsultaUpdate
    @Id int, @Cuit nvarchar(20), @Nombre nvarchar(200)
AS
BEGIN
    UPDATE dbo.MOA_CuitEmpresaConsulta SET Cuit = @Cuit, Nombre = @Nombre WHERE Id = @Id;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitEmpresaConsultaDelete
    @Id int
AS
BEGIN
    DELETE FROM dbo.MOA_CuitEmpresaConsulta WHERE Id = @Id;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitEmpresaConsultaLoadAll
AS
BEGIN
    SELECT Id, Cuit, Nombre FROM dbo.MOA_CuitEmpresaConsulta ORDER BY Nombre;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitEmpresaConsultaLoadByPrimaryKey
    @Id int
AS
BEGIN
    SELECT Id, Cuit, Nombre FROM dbo.MOA_CuitEmpresaConsulta WHERE Id = @Id;
END
GO

CREATE PROCEDURE dbo.sp_MOA_CuitEmpresaConsultaLoadDynamically
    @Id int = NULL, @Cuit nvarchar(20) = NULL, @Nombre nvarchar(200) = NULL
AS
BEGIN
    SELECT Id, Cuit, Nombre FROM dbo.MOA_CuitEmpresaConsulta
    WHERE (@Id IS NULL OR Id = @Id) AND (@Cuit IS NULL OR Cuit = @Cuit) AND (@Nombre IS NULL OR Nombre = @Nombre);
END
GO
