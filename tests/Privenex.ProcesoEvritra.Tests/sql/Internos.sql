-- Test data for INTERNOS: the Zaltano tables the Evritra library reads and writes (catalogue, tariff positions and their
-- suffixes, units, countries, carátula and subitems), with only the columns it uses, and a small catalogue.
CREATE TABLE catarticulos (IdCatalogo varchar(20) NOT NULL, IDARTICULO varchar(80) NOT NULL, ncm varchar(15) NULL, Sufijos varchar(255) NULL, IdPais varchar(3) NULL, valorrelacionestadistica float NULL, PRIMARY KEY (IdCatalogo, IDARTICULO));
CREATE TABLE ncm ([001] varchar(10) NOT NULL, [002] varchar(3) NOT NULL, [003] varchar(1) NOT NULL, [004] varchar(254) NULL, [012] varchar(2) NULL, [029] varchar(3) NULL, POSICION_ARANCELARIA varchar(15) NULL);
CREATE TABLE SUFIDOS (SIM varchar(14) NOT NULL, SUFIJO varchar(4) NOT NULL, NORMA varchar(13) NULL, DETALLE varchar(136) NULL);
CREATE TABLE unidades (id varchar(10) NOT NULL PRIMARY KEY, Descripcion varchar(100) NULL);
CREATE TABLE PAIS (id varchar(3) NOT NULL PRIMARY KEY, descripcion varchar(100) NULL);
CREATE TABLE caratula (interno varchar(20) NOT NULL PRIMARY KEY, fechaalta datetime NULL, fobdivisas decimal(18, 2) NULL);
CREATE TABLE subitems (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, interno varchar(20) NULL, IdCatalogo varchar(20) NULL, IDARTICULO varchar(80) NULL, ncm varchar(15) NULL,
    IdUnidad varchar(2) NULL, Cantidad float NULL, Preciounitario decimal(18, 4) NULL, FOB float NULL, IdPais varchar(3) NULL, descripcion varchar(4000) NULL,
    SUFIJOS varchar(255) NULL, tipoitem varchar(1) NULL, otros varchar(1000) NULL, Estadistica varchar(2) NULL, valorrelacionestadistica float NULL,
    NROITEM varchar(4) NULL, NROSUBITEM varchar(4) NULL);
GO
CREATE PROCEDURE ObtenerSufijos @Posicion varchar(15) AS
SELECT SIM, SUFIJO, NORMA, DETALLE FROM SUFIDOS WHERE SIM = LEFT(@Posicion, 14) ORDER BY SUFIJO
GO
INSERT INTO ncm VALUES ('8413.70.10', '000', 'A', 'BOMBAS CENTRIFUGAS', '07', NULL, '8413.70.10.000A');
INSERT INTO ncm VALUES ('8481.80.99', '000', 'W', 'VALVULAS', '01', '07', '8481.80.99.000W');
INSERT INTO SUFIDOS VALUES ('8413.70.10.000', 'AA', 'R.1234', 'MARCA');
INSERT INTO unidades VALUES ('07', 'UNIDAD');
INSERT INTO unidades VALUES ('01', 'KILOGRAMO NETO');
INSERT INTO PAIS VALUES ('203', 'BRASIL');
INSERT INTO catarticulos VALUES ('CAT1', 'A-100', '8413.70.10.000A', 'AA(EVRITRA)-', '203', NULL);
INSERT INTO catarticulos VALUES ('CAT1', 'B-200', '8481.80.99.000W', '', '203', 0.5);
GO
