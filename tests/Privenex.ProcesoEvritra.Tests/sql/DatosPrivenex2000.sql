-- Test data for PRIVENEX2000 (schema: Privenex.LibreriaProcesoEvritra/sql/Privenex2000.sql): the JBA internos.
INSERT INTO JBACaratula (Interno) VALUES ('24001EVR000001A');
GO
