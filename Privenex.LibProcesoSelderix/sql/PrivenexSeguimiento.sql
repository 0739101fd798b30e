-- Database PrivenexSeguimiento: the operation follow-up that ProcesoRETDA's report queries LEFT JOIN by dispatch
-- (PrivenexSeguimiento.dbo.SeguimientoOperaciones), reading no column of it.
IF OBJECT_ID(N'dbo.SeguimientoOperaciones', N'U') IS NULL
CREATE TABLE dbo.SeguimientoOperaciones (
    Despacho nvarchar(50) NOT NULL PRIMARY KEY
)
GO
