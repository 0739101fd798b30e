-- Columns added after the first version of the Evritra tables: the item and subitem of the declaration assigned to each
-- article for the manual CUSRES (FormCUSRESManual). Each is added only when missing, so the script can run again.
IF NOT EXISTS (SELECT * FROM sys.columns WHERE object_id = OBJECT_ID(N'dbo.ArticuloEvritra') AND name = N'NroItemRensatix')
ALTER TABLE [dbo].[ArticuloEvritra] ADD [NroItemRensatix] int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.columns WHERE object_id = OBJECT_ID(N'dbo.ArticuloEvritra') AND name = N'NroSubitemRensatix')
ALTER TABLE [dbo].[ArticuloEvritra] ADD [NroSubitemRensatix] int NULL
GO
