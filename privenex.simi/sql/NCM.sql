-- Database of the DamNet entity "NCM" (SYDELIA tariff positions): the tables privenex.simi's AccesoDatos reads.
CREATE TABLE dbo.SYDELIAPosicionesRes5 (
    posicion nvarchar(30) NOT NULL PRIMARY KEY,
    anexo nvarchar(100) NULL
);

CREATE TABLE dbo.LNAPIFechaDeDatos (
    fecha datetime NOT NULL
);
