-- Test data for INTERNOS (schema: Privenex.LibProcesoSelderix/sql/Internos.sql): tariff positions with their
-- suffixes, units, countries and a small catalogue.
INSERT INTO ncm ([001], [002], [003], [004], [012], [029], POSICION_ARANCELARIA) VALUES ('8413.70.10', '000', 'A', 'BOMBAS CENTRIFUGAS', '07', NULL, '8413.70.10.000A');
INSERT INTO ncm ([001], [002], [003], [004], [012], [029], POSICION_ARANCELARIA) VALUES ('8481.80.99', '000', 'W', 'VALVULAS', '01', '07', '8481.80.99.000W');
INSERT INTO SUFIDOS (SIM, SUFIJO, NORMA, DETALLE) VALUES ('8413.70.10.000', 'AA', 'R.1234', 'MARCA');
INSERT INTO unidades (id, Descripcion) VALUES ('07', 'UNIDAD');
INSERT INTO unidades (id, Descripcion) VALUES ('01', 'KILOGRAMO NETO');
INSERT INTO PAIS (id, descripcion) VALUES ('203', 'BRASIL');
INSERT INTO catarticulos (IdCatalogo, IDARTICULO, ncm, Sufijos, IdPais, valorrelacionestadistica) VALUES ('CAT1', 'A-100', '8413.70.10.000A', 'AA(EVRITRA)-', '203', NULL);
INSERT INTO catarticulos (IdCatalogo, IDARTICULO, ncm, Sufijos, IdPais, valorrelacionestadistica) VALUES ('CAT1', 'B-200', '8481.80.99.000W', '', '203', 0.5);
GO
