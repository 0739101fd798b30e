-- Base WebUtils del sitio de GarneRen.WebUtils (018): las tablas que ningún código crea. Las demás (WebUtilsLista,
-- WebUtilsListaBusqueda, WebUtilsActividad, WebUtilsNotificacion*, WebUtilsReporte*, WebUtilsUsuarioLoginLocal, ...)
-- las crea WebUtils al usarlas (SqlUtils.CrearTabla).

-- Plantillas de las listas (ListaUtils.ObtenerPlantillas, WebUtilsLista/ObtenerPlantillas): columnas y filtros
-- guardados de una lista (WebUtilsLista.ID), de un usuario o predeterminadas para todos.
CREATE TABLE WebUtilsListaPlantilla (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ListaID int NOT NULL,
    Nombre nvarchar(200) NULL,
    UserId int NULL,
    Predeterminada bit NOT NULL DEFAULT (0),
    Configuracion nvarchar(max) NULL
)
GO

-- Tabla de la grilla "Despachos" que la API del Login da a la aplicación del sitio (GrillaEnlazada/Buscar, con la
-- conexión "WebUtils"), con dos despachos de ejemplo.
CREATE TABLE Despachos (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Numero varchar(16) NOT NULL,
    CuitImportadorExportador varchar(11) NULL,
    FechaOficializacion datetime NULL
)
GO

INSERT INTO Despachos (Numero, CuitImportadorExportador, FechaOficializacion) VALUES ('24001IC04000123A', '30712345670', '2024-03-05 10:30:00')
INSERT INTO Despachos (Numero, CuitImportadorExportador, FechaOficializacion) VALUES ('24073IC04000456B', '30798765430', '2024-04-12 15:00:00')
GO
