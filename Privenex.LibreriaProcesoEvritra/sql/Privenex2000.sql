-- Database of the connection "PRIVENEX2000" (JBA internos): the table AccesoDatos.ObtenerJBACaratula reads through the
-- INTERNOS connection as [PRIVENEX2000].[dbo].[JBACaratula], with the column it reads.
IF OBJECT_ID(N'dbo.JBACaratula', N'U') IS NULL
CREATE TABLE [dbo].[JBACaratula] (
    [Interno] [varchar](20) not null,
    primary key ([Interno])
)
GO
