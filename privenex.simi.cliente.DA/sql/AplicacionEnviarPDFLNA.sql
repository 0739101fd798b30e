-- Database AplicacionEnviarPDFLNA (privenex.simi.cliente.DA, EF6 code first without migrations): the schema the
-- context ContextoDBCliente expects, written from its classes Operacion, DatosSYDELIA and Error (singular table
-- names, Estado stored as the integer of EstadoOperacion). 024 also reads dbo.Operacion across databases.
CREATE TABLE dbo.Operacion (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Despacho nvarchar(max) NULL,
    NroTicket nvarchar(max) NULL,
    Observaciones nvarchar(max) NULL,
    FechaCreacion datetime NULL,
    CuitImportador nvarchar(max) NULL,
    PathPdf nvarchar(max) NULL,
    PathArchivoAdicional nvarchar(max) NULL,
    FechaSubida datetime NULL,
    FechaTicket datetime NULL,
    ErrorAfip nvarchar(max) NULL,
    Estado int NULL,
    MensajeEstado nvarchar(max) NULL
);

CREATE TABLE dbo.DatosSYDELIA (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OperacionId int NOT NULL REFERENCES dbo.Operacion (Id) ON DELETE CASCADE,
    Anexo nvarchar(max) NULL,
    TelefonoImportador nvarchar(max) NULL,
    CodigoTelImportador nvarchar(max) NULL,
    DomicilioImportador nvarchar(max) NULL,
    CorreoImportador nvarchar(max) NULL,
    RazonSocialExportador nvarchar(max) NULL,
    DomicilioExportador nvarchar(max) NULL,
    PaisExportador nvarchar(max) NULL,
    Descripcion nvarchar(max) NULL,
    Calidad nvarchar(max) NULL,
    Medidas nvarchar(max) NULL,
    Cantidad_hojas nvarchar(max) NULL,
    Norma nvarchar(max) NULL,
    Organismo nvarchar(max) NULL,
    Certificado nvarchar(max) NULL,
    Denominacion_tecnicaycomercial nvarchar(max) NULL,
    Capellada nvarchar(max) NULL,
    Fondo nvarchar(max) NULL,
    Forro nvarchar(max) NULL,
    Cip nvarchar(max) NULL,
    Codigo_vin nvarchar(max) NULL,
    Comprobante_sisco nvarchar(max) NULL,
    Descrip_merca nvarchar(max) NULL,
    Compo_merca nvarchar(max) NULL,
    Chas nvarchar(max) NULL,
    Objeto_soc nvarchar(max) NULL,
    Domicilio_real nvarchar(max) NULL,
    Actividad nvarchar(max) NULL,
    Lcm nvarchar(max) NULL
);

CREATE TABLE dbo.Error (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OperacionId int NOT NULL REFERENCES dbo.Operacion (Id) ON DELETE CASCADE,
    Fecha datetime NOT NULL,
    MensajeError nvarchar(max) NULL,
    Excepcion nvarchar(max) NULL
);
