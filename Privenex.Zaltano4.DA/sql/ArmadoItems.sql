-- Base "Local" del armado de items (035: ArmadoItemsDA, connection string "Local"; el stand-in de SQL Server la corre con
-- --script ArmadoItems=Privenex.Zaltano4.DA/sql/ArmadoItems.sql). Armar trabaja en tablas propias de cada carátula,
-- [Caratulas-<id>], [Subitems-<id>], [SubitemsAgrupados-<id>], [Items-<id>], [IdRel-<id>] y las del catálogo, que crea
-- CrearTablasTemporales y borra BorrarTablasTemporales; [Caratulas-<id>] es además el lock del armado (Armar mira su
-- OBJECT_ID antes de empezar). Los stored procedures están escritos desde sus llamadas en ArmadoItemsDA.Armar.cs:
-- - los prorrateos reparten los importes y los kilos de la carátula entre los subitems en proporción a su FOB,
--   redondeando a 2 decimales (Armar lleva después la diferencia de redondeo al item de mayor valor);
-- - AgruparSubitems junta los subitems iguales en todo lo que los declara (posición, sufijos, unidades, países, estado,
--   filler, código de prorrateo, EAN, tipo, lista, naladisa, código AFIP, bien de uso, insumos, ventajas e información
--   complementaria de su artículo, y el artículo o la descripción cuando las opciones lo piden), sumando cantidades,
--   importes y kilos; IdRel guarda a qué subitem agrupado fue cada subitem;
-- - AgruparItems junta en un item los subitems agrupados de la misma posición, unidades, países, estado, filler, código
--   de prorrateo, tipo, lista, naladisa, código AFIP, bien de uso, insumos, ventajas, información complementaria y
--   descripción a agrupar (los sufijos distinguen los subitems de un item).

-- Las tablas de trabajo del armado de una carátula.
create procedure dbo.CrearTablasTemporales
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId),
        @g nvarchar(300) = quotename(N'SubitemsAgrupados-' + @caratulaId),
        @i nvarchar(300) = quotename(N'Items-' + @caratulaId),
        @r nvarchar(300) = quotename(N'IdRel-' + @caratulaId),
        @cat nvarchar(300) = quotename(N'Catalogos-' + @caratulaId),
        @a nvarchar(300) = quotename(N'ArticulosCatalogo-' + @caratulaId),
        @v nvarchar(300) = quotename(N'VentajasArticulo-' + @caratulaId),
        @ic nvarchar(300) = quotename(N'InformacionComplementariaArticulo-' + @caratulaId);
    exec (N'create table dbo.' + @c + N' (Id nvarchar(100) not null, TotalFob decimal(18,4) not null, Flete decimal(18,4) not null,
            Seguro decimal(18,4) not null, AjusteFob decimal(18,4) null, AjusteIncluir decimal(18,4) null, AjusteDeducir decimal(18,4) null,
            DCKgNeto decimal(18,4) null, ForzarKgNeto bit null, Procesando bit null);
        create table dbo.' + @s + N' (
            CaratulaId nvarchar(max) null, Id nvarchar(max) null, NroClientePrivenex int null, EmpresaId
            nvarchar(max) null, Carpeta nvarchar(max) null, IdCatalogo nvarchar(max) null, IdArticulo nvarchar(max)
            null, Orden int null, Descripcion nvarchar(max) null, DescripcionRensatix nvarchar(max) null, Ncm
            nvarchar(max) null, CodigoUnidadDeclarada nvarchar(max) null, CantidadDeclarada decimal(18,4) null,
            Naladisa nvarchar(max) null, CodigoUnidadEstadistica nvarchar(max) null, CantidadEstadistica
            decimal(18,4) null, CodigoUnidadDerEspecifico nvarchar(max) null, CantidadDerEspecifico decimal(18,4)
            null, PrecioUnitario decimal(18,4) null, TotalFob decimal(18,4) null, CodigoPaisOrigen nvarchar(max)
            null, CodigoPaisProcedencia nvarchar(max) null, CodigoEstadoMercaderia nvarchar(max) null, Sufijos
            nvarchar(max) null, KgBruto decimal(18,4) null, KgNeto decimal(18,4) null, KgNetoUnitario decimal(18,4)
            null, Filler nvarchar(max) null, CodigoProrrateo nvarchar(max) null, InsumosAConsumo decimal(18,4) null,
            InsumosTemporales decimal(18,4) null, BienUso bit null, CertificadoOrigen nvarchar(max) null, Otros
            nvarchar(max) null, CodigoCIP nvarchar(max) null, TipoItem nvarchar(max) null, ItemAsociado
            nvarchar(max) null, CodigoEAN nvarchar(max) null, AjusteIncluir decimal(18,4) null, AjusteDeducir
            decimal(18,4) null, NroFactura nvarchar(max) null, Flete decimal(18,4) null, Seguro decimal(18,4) null,
            Lista nvarchar(max) null, CodigoAfip nvarchar(max) null, TieneInsumosAConsumo bit not null default 0,
            TieneInsumosTemporales bit not null default 0, CodigoArticuloParaAgrupar nvarchar(max) null,
            TieneVentajas bit not null default 0, TieneInformacionComplementaria bit not null default 0,
            DescripcionParaAgrupar nvarchar(max) null);
        create table dbo.' + @g + N' (
            Id bigint not null identity(1,1) primary key, ItemId bigint null, NroItem int null, NroSubitem int null,
            IdCatalogo nvarchar(max) null, IdArticulo nvarchar(max) null, Descripcion nvarchar(max) null, Orden int
            null, CantidadEnGrupo int not null default 0, PrecioUnitario decimal(18,4) not null default 0,
            CantidadDeclarada decimal(18,4) not null default 0, CantidadEstadistica decimal(18,4) not null default
            0, CantidadDerEspecifico decimal(18,4) not null default 0, TotalFob decimal(18,4) not null default 0,
            KgBruto decimal(18,4) not null default 0, KgNeto decimal(18,4) not null default 0, InsumosAConsumo
            decimal(18,4) not null default 0, InsumosTemporales decimal(18,4) not null default 0, AjusteIncluir
            decimal(18,4) not null default 0, AjusteDeducir decimal(18,4) not null default 0, Flete decimal(18,4)
            not null default 0, Seguro decimal(18,4) not null default 0, Ncm nvarchar(max) null, Sufijos
            nvarchar(max) null, CodigoUnidadDeclarada nvarchar(max) null, CodigoUnidadEstadistica nvarchar(max)
            null, CodigoPaisOrigen nvarchar(max) null, CodigoPaisProcedencia nvarchar(max) null,
            CodigoEstadoMercaderia nvarchar(max) null, Filler nvarchar(max) null, CodigoProrrateo nvarchar(max)
            null, CodigoEAN nvarchar(max) null, TipoItem nvarchar(max) null, Lista nvarchar(max) null, Naladisa
            nvarchar(max) null, CodigoAfip nvarchar(max) null, BienUso bit null, TieneInsumosAConsumo bit null,
            TieneInsumosTemporales bit null, TieneVentajas bit null, TieneInformacionComplementaria bit null,
            CodigoArticuloParaAgrupar nvarchar(max) null, DescripcionParaAgrupar nvarchar(max) null);
        create table dbo.' + @i + N' (
            Id bigint not null identity(1,1) primary key, NroItem int null, IdArticulo nvarchar(max) null, Orden int
            null, CodigoEAN nvarchar(max) null, PrecioUnitario decimal(18,4) not null default 0, CantidadDeclarada
            decimal(18,4) not null default 0, CantidadEstadistica decimal(18,4) not null default 0,
            CantidadDerEspecifico decimal(18,4) not null default 0, TotalFob decimal(18,4) not null default 0,
            KgBruto decimal(18,4) not null default 0, KgNeto decimal(18,4) not null default 0, InsumosAConsumo
            decimal(18,4) not null default 0, InsumosTemporales decimal(18,4) not null default 0, AjusteIncluir
            decimal(18,4) not null default 0, AjusteDeducir decimal(18,4) not null default 0, Flete decimal(18,4)
            not null default 0, Seguro decimal(18,4) not null default 0, Ncm nvarchar(max) null,
            CodigoUnidadDeclarada nvarchar(max) null, CodigoUnidadEstadistica nvarchar(max) null, CodigoPaisOrigen
            nvarchar(max) null, CodigoPaisProcedencia nvarchar(max) null, CodigoEstadoMercaderia nvarchar(max) null,
            Filler nvarchar(max) null, CodigoProrrateo nvarchar(max) null, TipoItem nvarchar(max) null, Lista
            nvarchar(max) null, Naladisa nvarchar(max) null, CodigoAfip nvarchar(max) null, BienUso bit null,
            TieneInsumosAConsumo bit null, TieneInsumosTemporales bit null, TieneVentajas bit null,
            TieneInformacionComplementaria bit null, DescripcionParaAgrupar nvarchar(max) null);
        create table dbo.' + @r + N' (SubitemId nvarchar(100) not null, Descripcion nvarchar(max) null, SubitemAgrupadoId bigint not null,
            NroItemRensatix int null, NroSubitemRensatix int null);
        create table dbo.' + @cat + N' (Codigo nvarchar(max) null, Descripcion nvarchar(max) null, NroClientePrivenex int null, SufijoAA nvarchar(max) null);
        create table dbo.' + @a + N' (CodigoCatalogo nvarchar(max) null, CodigoArticulo nvarchar(max) null, NroClientePrivenex int null,
            Ncm nvarchar(max) null, Descripcion nvarchar(max) null, DescripcionRensatix nvarchar(max) null);
        create table dbo.' + @v + N' (CodigoCatalogo nvarchar(max) null, CodigoArticulo nvarchar(max) null, NroClientePrivenex int null,
            Codigo nvarchar(max) null, Descripcion nvarchar(max) null);
        create table dbo.' + @ic + N' (CodigoCatalogo nvarchar(max) null, CodigoArticulo nvarchar(max) null, NroClientePrivenex int null,
            Codigo nvarchar(max) null, Descripcion nvarchar(max) null, Valor nvarchar(max) null);');
end
GO
-- Borra las tablas de la carátula; la última es [Caratulas-<id>], el lock del armado.
create procedure dbo.BorrarTablasTemporales
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId),
        @g nvarchar(300) = quotename(N'SubitemsAgrupados-' + @caratulaId),
        @i nvarchar(300) = quotename(N'Items-' + @caratulaId),
        @r nvarchar(300) = quotename(N'IdRel-' + @caratulaId),
        @cat nvarchar(300) = quotename(N'Catalogos-' + @caratulaId),
        @a nvarchar(300) = quotename(N'ArticulosCatalogo-' + @caratulaId),
        @v nvarchar(300) = quotename(N'VentajasArticulo-' + @caratulaId),
        @ic nvarchar(300) = quotename(N'InformacionComplementariaArticulo-' + @caratulaId);
    exec (N'drop table if exists dbo.' + @s + N'; drop table if exists dbo.' + @g + N'; drop table if exists dbo.' + @i + N';
        drop table if exists dbo.' + @r + N'; drop table if exists dbo.' + @cat + N'; drop table if exists dbo.' + @a + N';
        drop table if exists dbo.' + @v + N'; drop table if exists dbo.' + @ic + N'; drop table if exists dbo.' + @c + N';');
end
GO
-- La carátula del armado (todas sus columnas llegan como parámetros; se guardan las que usan los prorrateos).
create procedure dbo.InsertCaratula
    @Id nvarchar(max), @NroClientePrivenex int, @EmpresaId nvarchar(max), @Carpeta nvarchar(max),
    @CodigoSubregimen nvarchar(max), @CodigoAduana nvarchar(max), @CodigoAduanaSalida nvarchar(max),
    @CodigoPaisDestino nvarchar(max), @CodigoPaisFacturacion nvarchar(max), @CuitImportador nvarchar(max),
    @DescripcionImportador nvarchar(max), @CuitDespachante nvarchar(max), @TotalFob decimal(18,4),
    @CodigoDivisaFob nvarchar(max), @TipoCambioFob decimal(18,4), @Flete decimal(18,4),
    @CodigoDivisaFlete nvarchar(max), @TipoCambioFlete decimal(18,4), @Seguro decimal(18,4),
    @CodigoDivisaSeguro nvarchar(max), @TipoCambioSeguro decimal(18,4), @GastosAnterioresFob decimal(18,4),
    @GastosPosterioresFob decimal(18,4), @Anexo nvarchar(max), @CodigoVendedor nvarchar(max),
    @DescripcionVendedor nvarchar(max), @AjusteFob decimal(18,4), @AjusteIncluir decimal(18,4),
    @AjusteDeducir decimal(18,4), @ProrrateoKgNeto decimal(18,4), @ComisionesExterior decimal(18,4),
    @FechaEmbarqueDJAI datetime, @FechaArriboDJAI datetime, @FechaGiro datetime, @SIMIPlazoGiro int,
    @ForzarDescripcionMercaderia bit, @DescripcionMercaderia nvarchar(max), @OtroGiroDivisas nvarchar(max),
    @TerceroCuit nvarchar(max), @ForzarEstadoMercaderia bit, @CodigoEstadoMercaderia nvarchar(max),
    @ForzarPaisOrigen bit, @CodigoPaisOrigen nvarchar(max), @ForzarPaisDestino bit,
    @CodigoPaisDestinoAForzar nvarchar(max), @ForzarStandard bit, @ForzarRegalias bit, @OpcionesIVA nvarchar(max),
    @OpcionesGanancias nvarchar(max), @FechaTransferencia datetime, @IdentificadorExterno nvarchar(max),
    @CuitTransporteTRM nvarchar(max), @PorcentajeSeguro decimal(18,4), @DCBancos nvarchar(max),
    @FechaEmbarqueAprox datetime, @FechaArriboAprox datetime, @OtroGiroDiv nvarchar(max),
    @PorcentajeGiro decimal(18,4), @CuitTercero nvarchar(max), @MotivoDestSuspensiva nvarchar(max),
    @AutorizDestSuspensiva nvarchar(max), @PlazoAutorizacion int, @FechaCierreVenta datetime,
    @FacilidadPago nvarchar(max), @VencimientoEmbarque datetime, @MarcaBultos nvarchar(max),
    @NumeroBultos nvarchar(max), @Via nvarchar(max), @CuitTransporteBultos nvarchar(max),
    @NombreTransporte nvarchar(max), @Bandera nvarchar(max), @CodigoBultos nvarchar(max), @TipoBultos nvarchar(max),
    @PesoBultos decimal(18,4), @DespacharBultos nvarchar(max), @CantidadDisponibleBultos int, @FechaEmbarque datetime,
    @DatoComprador nvarchar(max), @NroTransInter nvarchar(max), @CondicionVenta nvarchar(max),
    @DepositoAlmacenamiento nvarchar(max), @DCKgNeto decimal(18,4), @ForzarKgNeto bit, @Procesando bit,
    @NumeroTransporte nvarchar(max)
as
begin
    set nocount on;
    declare @t nvarchar(300) = quotename(N'Caratulas-' + @Id);
    declare @sql nvarchar(max) = N'insert into dbo.' + @t + N' (Id, TotalFob, Flete, Seguro, AjusteFob, AjusteIncluir, AjusteDeducir, DCKgNeto, ForzarKgNeto, Procesando)
        values (@Id, @TotalFob, @Flete, @Seguro, @AjusteFob, @AjusteIncluir, @AjusteDeducir, @DCKgNeto, @ForzarKgNeto, @Procesando)';
    exec sp_executesql @sql, N'@Id nvarchar(max), @TotalFob decimal(18,4), @Flete decimal(18,4), @Seguro decimal(18,4), @AjusteFob decimal(18,4), @AjusteIncluir decimal(18,4), @AjusteDeducir decimal(18,4), @DCKgNeto decimal(18,4), @ForzarKgNeto bit, @Procesando bit',
        @Id = @Id, @TotalFob = @TotalFob, @Flete = @Flete, @Seguro = @Seguro, @AjusteFob = @AjusteFob,
        @AjusteIncluir = @AjusteIncluir, @AjusteDeducir = @AjusteDeducir, @DCKgNeto = @DCKgNeto, @ForzarKgNeto =
        @ForzarKgNeto, @Procesando = @Procesando;
end
GO
-- Un subitem de la carátula, con los datos que le asignó Armar.
create procedure dbo.InsertSubitem
    @CaratulaId nvarchar(max), @Id nvarchar(max), @NroClientePrivenex int, @EmpresaId nvarchar(max),
    @Carpeta nvarchar(max), @IdCatalogo nvarchar(max), @IdArticulo nvarchar(max), @Orden int,
    @Descripcion nvarchar(max), @DescripcionRensatix nvarchar(max), @Ncm nvarchar(max),
    @CodigoUnidadDeclarada nvarchar(max), @CantidadDeclarada decimal(18,4), @Naladisa nvarchar(max),
    @CodigoUnidadEstadistica nvarchar(max), @CantidadEstadistica decimal(18,4),
    @CodigoUnidadDerEspecifico nvarchar(max), @CantidadDerEspecifico decimal(18,4), @PrecioUnitario decimal(18,4),
    @TotalFob decimal(18,4), @CodigoPaisOrigen nvarchar(max), @CodigoPaisProcedencia nvarchar(max),
    @CodigoEstadoMercaderia nvarchar(max), @Sufijos nvarchar(max), @KgBruto decimal(18,4), @KgNeto decimal(18,4),
    @KgNetoUnitario decimal(18,4), @Filler nvarchar(max), @CodigoProrrateo nvarchar(max),
    @InsumosAConsumo decimal(18,4), @InsumosTemporales decimal(18,4), @BienUso bit, @CertificadoOrigen nvarchar(max),
    @Otros nvarchar(max), @CodigoCIP nvarchar(max), @TipoItem nvarchar(max), @ItemAsociado nvarchar(max),
    @CodigoEAN nvarchar(max), @AjusteIncluir decimal(18,4), @AjusteDeducir decimal(18,4), @NroFactura nvarchar(max),
    @Flete decimal(18,4), @Seguro decimal(18,4), @Lista nvarchar(max), @CodigoAfip nvarchar(max)
as
begin
    set nocount on;
    declare @t nvarchar(300) = quotename(N'Subitems-' + @CaratulaId);
    declare @sql nvarchar(max) = N'insert into dbo.' + @t + N' (
            CaratulaId, Id, NroClientePrivenex, EmpresaId, Carpeta, IdCatalogo, IdArticulo, Orden, Descripcion,
            DescripcionRensatix, Ncm, CodigoUnidadDeclarada, CantidadDeclarada, Naladisa, CodigoUnidadEstadistica,
            CantidadEstadistica, CodigoUnidadDerEspecifico, CantidadDerEspecifico, PrecioUnitario, TotalFob,
            CodigoPaisOrigen, CodigoPaisProcedencia, CodigoEstadoMercaderia, Sufijos, KgBruto, KgNeto,
            KgNetoUnitario, Filler, CodigoProrrateo, InsumosAConsumo, InsumosTemporales, BienUso, CertificadoOrigen,
            Otros, CodigoCIP, TipoItem, ItemAsociado, CodigoEAN, AjusteIncluir, AjusteDeducir, NroFactura, Flete,
            Seguro, Lista, CodigoAfip)
        values (
            @CaratulaId, @Id, @NroClientePrivenex, @EmpresaId, @Carpeta, @IdCatalogo, @IdArticulo, @Orden,
            @Descripcion, @DescripcionRensatix, @Ncm, @CodigoUnidadDeclarada, @CantidadDeclarada, @Naladisa,
            @CodigoUnidadEstadistica, @CantidadEstadistica, @CodigoUnidadDerEspecifico, @CantidadDerEspecifico,
            @PrecioUnitario, @TotalFob, @CodigoPaisOrigen, @CodigoPaisProcedencia, @CodigoEstadoMercaderia,
            @Sufijos, @KgBruto, @KgNeto, @KgNetoUnitario, @Filler, @CodigoProrrateo, @InsumosAConsumo,
            @InsumosTemporales, @BienUso, @CertificadoOrigen, @Otros, @CodigoCIP, @TipoItem, @ItemAsociado,
            @CodigoEAN, @AjusteIncluir, @AjusteDeducir, @NroFactura, @Flete, @Seguro, @Lista, @CodigoAfip)';
    exec sp_executesql @sql, N'@CaratulaId nvarchar(max), @Id nvarchar(max), @NroClientePrivenex int, @EmpresaId nvarchar(max), @Carpeta nvarchar(max), @IdCatalogo nvarchar(max), @IdArticulo nvarchar(max), @Orden int, @Descripcion nvarchar(max), @DescripcionRensatix nvarchar(max), @Ncm nvarchar(max), @CodigoUnidadDeclarada nvarchar(max), @CantidadDeclarada decimal(18,4), @Naladisa nvarchar(max), @CodigoUnidadEstadistica nvarchar(max), @CantidadEstadistica decimal(18,4), @CodigoUnidadDerEspecifico nvarchar(max), @CantidadDerEspecifico decimal(18,4), @PrecioUnitario decimal(18,4), @TotalFob decimal(18,4), @CodigoPaisOrigen nvarchar(max), @CodigoPaisProcedencia nvarchar(max), @CodigoEstadoMercaderia nvarchar(max), @Sufijos nvarchar(max), @KgBruto decimal(18,4), @KgNeto decimal(18,4), @KgNetoUnitario decimal(18,4), @Filler nvarchar(max), @CodigoProrrateo nvarchar(max), @InsumosAConsumo decimal(18,4), @InsumosTemporales decimal(18,4), @BienUso bit, @CertificadoOrigen nvarchar(max), @Otros nvarchar(max), @CodigoCIP nvarchar(max), @TipoItem nvarchar(max), @ItemAsociado nvarchar(max), @CodigoEAN nvarchar(max), @AjusteIncluir decimal(18,4), @AjusteDeducir decimal(18,4), @NroFactura nvarchar(max), @Flete decimal(18,4), @Seguro decimal(18,4), @Lista nvarchar(max), @CodigoAfip nvarchar(max)',
        @CaratulaId = @CaratulaId, @Id = @Id, @NroClientePrivenex = @NroClientePrivenex, @EmpresaId = @EmpresaId,
        @Carpeta = @Carpeta, @IdCatalogo = @IdCatalogo, @IdArticulo = @IdArticulo, @Orden = @Orden, @Descripcion =
        @Descripcion, @DescripcionRensatix = @DescripcionRensatix, @Ncm = @Ncm, @CodigoUnidadDeclarada =
        @CodigoUnidadDeclarada, @CantidadDeclarada = @CantidadDeclarada, @Naladisa = @Naladisa,
        @CodigoUnidadEstadistica = @CodigoUnidadEstadistica, @CantidadEstadistica = @CantidadEstadistica,
        @CodigoUnidadDerEspecifico = @CodigoUnidadDerEspecifico, @CantidadDerEspecifico = @CantidadDerEspecifico,
        @PrecioUnitario = @PrecioUnitario, @TotalFob = @TotalFob, @CodigoPaisOrigen = @CodigoPaisOrigen,
        @CodigoPaisProcedencia = @CodigoPaisProcedencia, @CodigoEstadoMercaderia = @CodigoEstadoMercaderia, @Sufijos
        = @Sufijos, @KgBruto = @KgBruto, @KgNeto = @KgNeto, @KgNetoUnitario = @KgNetoUnitario, @Filler = @Filler,
        @CodigoProrrateo = @CodigoProrrateo, @InsumosAConsumo = @InsumosAConsumo, @InsumosTemporales =
        @InsumosTemporales, @BienUso = @BienUso, @CertificadoOrigen = @CertificadoOrigen, @Otros = @Otros,
        @CodigoCIP = @CodigoCIP, @TipoItem = @TipoItem, @ItemAsociado = @ItemAsociado, @CodigoEAN = @CodigoEAN,
        @AjusteIncluir = @AjusteIncluir, @AjusteDeducir = @AjusteDeducir, @NroFactura = @NroFactura, @Flete =
        @Flete, @Seguro = @Seguro, @Lista = @Lista, @CodigoAfip = @CodigoAfip;
end
GO
create procedure dbo.InsertCatalogo
    @Id nvarchar(100), @Codigo nvarchar(max), @Descripcion nvarchar(max), @NroClientePrivenex int, @SufijoAA nvarchar(max)
as
begin
    set nocount on;
    declare @sql nvarchar(max) = N'insert into dbo.' + quotename(N'Catalogos-' + @Id) + N' (Codigo, Descripcion, NroClientePrivenex, SufijoAA)
        values (@Codigo, @Descripcion, @NroClientePrivenex, @SufijoAA)';
    exec sp_executesql @sql, N'@Codigo nvarchar(max), @Descripcion nvarchar(max), @NroClientePrivenex int, @SufijoAA nvarchar(max)',
        @Codigo = @Codigo, @Descripcion = @Descripcion, @NroClientePrivenex = @NroClientePrivenex, @SufijoAA = @SufijoAA;
end
GO
-- Un artículo de los subitems (llegan todas sus columnas; se guardan sus claves y descripciones).
create procedure dbo.InsertArticuloCatalogo
    @Id nvarchar(100),
    @CodigoCatalogo nvarchar(max), @CodigoArticulo nvarchar(max), @NroClientePrivenex int, @Ncm nvarchar(max),
    @CodigoUnidadDeclarada nvarchar(max), @PrecioUnitario decimal(18,4), @CodigoPaisOrigen nvarchar(max),
    @CodigoEstadoMercaderia nvarchar(max), @Sufijos nvarchar(max), @CodigoProrrateo nvarchar(max),
    @BienUso nvarchar(max), @Cancelaciones nvarchar(max), @CancelacionNroItem nvarchar(max),
    @CancelacionNroSubitem nvarchar(max), @CantidadCancelaciones decimal(18,4), @DerechoEspecifico nvarchar(max),
    @Descripcion nvarchar(max), @DescripcionRensatix nvarchar(max), @Estado nvarchar(max), @Filler nvarchar(max),
    @Fob decimal(18,4), @IdNormasOrigenNaladisa nvarchar(max), @IdNormasOrigenNCM nvarchar(max),
    @InsumosAConsumo decimal(18,4), @InsumosTemporales decimal(18,4), @KgNeto decimal(18,4),
    @KgUnitario decimal(18,4), @Lapi bit, @Naladisa nvarchar(max), @ONCAACategoria nvarchar(max),
    @ONCAACortes nvarchar(max), @Otros nvarchar(max), @ValorDerechoEspecifico decimal(18,4),
    @CodigoPaisProcedencia nvarchar(max)
as
begin
    set nocount on;
    declare @sql nvarchar(max) = N'insert into dbo.' + quotename(N'ArticulosCatalogo-' + @Id) + N' (CodigoCatalogo, CodigoArticulo, NroClientePrivenex, Ncm, Descripcion, DescripcionRensatix)
        values (@CodigoCatalogo, @CodigoArticulo, @NroClientePrivenex, @Ncm, @Descripcion, @DescripcionRensatix)';
    exec sp_executesql @sql, N'@CodigoCatalogo nvarchar(max), @CodigoArticulo nvarchar(max), @NroClientePrivenex int, @Ncm nvarchar(max), @Descripcion nvarchar(max), @DescripcionRensatix nvarchar(max)',
        @CodigoCatalogo = @CodigoCatalogo, @CodigoArticulo = @CodigoArticulo, @NroClientePrivenex =
        @NroClientePrivenex, @Ncm = @Ncm, @Descripcion = @Descripcion, @DescripcionRensatix = @DescripcionRensatix;
end
GO
create procedure dbo.InsertVentajaArticulo
    @Id nvarchar(100), @Codigo nvarchar(max), @CodigoArticulo nvarchar(max), @CodigoCatalogo nvarchar(max), @Descripcion nvarchar(max), @NroClientePrivenex int
as
begin
    set nocount on;
    declare @sql nvarchar(max) = N'insert into dbo.' + quotename(N'VentajasArticulo-' + @Id) + N' (CodigoCatalogo, CodigoArticulo, NroClientePrivenex, Codigo, Descripcion)
        values (@CodigoCatalogo, @CodigoArticulo, @NroClientePrivenex, @Codigo, @Descripcion)';
    exec sp_executesql @sql, N'@CodigoCatalogo nvarchar(max), @CodigoArticulo nvarchar(max), @NroClientePrivenex int, @Codigo nvarchar(max), @Descripcion nvarchar(max)',
        @CodigoCatalogo = @CodigoCatalogo, @CodigoArticulo = @CodigoArticulo, @NroClientePrivenex = @NroClientePrivenex, @Codigo = @Codigo, @Descripcion = @Descripcion;
end
GO
create procedure dbo.InsertInformacionComplementariaArticulo
    @Id nvarchar(100), @Codigo nvarchar(max), @CodigoArticulo nvarchar(max), @CodigoCatalogo nvarchar(max), @Descripcion nvarchar(max), @NroClientePrivenex int,
    @Valor nvarchar(max)
as
begin
    set nocount on;
    declare @sql nvarchar(max) = N'insert into dbo.' + quotename(N'InformacionComplementariaArticulo-' + @Id) + N' (CodigoCatalogo, CodigoArticulo, NroClientePrivenex, Codigo, Descripcion, Valor)
        values (@CodigoCatalogo, @CodigoArticulo, @NroClientePrivenex, @Codigo, @Descripcion, @Valor)';
    exec sp_executesql @sql, N'@CodigoCatalogo nvarchar(max), @CodigoArticulo nvarchar(max), @NroClientePrivenex int, @Codigo nvarchar(max), @Descripcion nvarchar(max), @Valor nvarchar(max)',
        @CodigoCatalogo = @CodigoCatalogo, @CodigoArticulo = @CodigoArticulo, @NroClientePrivenex = @NroClientePrivenex, @Codigo = @Codigo, @Descripcion = @Descripcion, @Valor = @Valor;
end
GO
-- El flete y el seguro de la carátula, repartidos entre los subitems por su FOB.
create procedure dbo.ProrrateoFleteSeguroSubitems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId);
    exec (N'declare @total decimal(18,4) = (select sum(TotalFob) from dbo.' + @s + N');
        if @total > 0
            update dbo.' + @s + N' set Flete = round((select Flete from dbo.' + @c + N') * TotalFob / @total, 2),
                Seguro = round((select Seguro from dbo.' + @c + N') * TotalFob / @total, 2);');
end
GO
-- Los kilos netos de la carátula: a todos los subitems si se fuerzan; si no, lo que dejan los subitems con kilos se
-- reparte entre los que no tienen.
create procedure dbo.ProrrateoKgNetoSubitems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId);
    exec (N'declare @kg decimal(18,4) = (select isnull(DCKgNeto, 0) from dbo.' + @c + N'),
                @forzar bit = (select isnull(ForzarKgNeto, 0) from dbo.' + @c + N');
        if @forzar = 0
            set @kg = @kg - (select isnull(sum(KgNeto), 0) from dbo.' + @s + N');
        declare @base decimal(18,4) = (select sum(TotalFob) from dbo.' + @s + N' where @forzar = 1 or KgNeto = 0);
        if @kg > 0 and @base > 0
            update dbo.' + @s + N' set KgNeto = round(@kg * TotalFob / @base, 2) where @forzar = 1 or KgNeto = 0;');
end
GO
-- El ajuste del FOB (valor a prorratear) se suma al FOB de los subitems.
create procedure dbo.ProrrateoAjusteFobSubitems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId);
    exec (N'declare @ajuste decimal(18,4) = (select isnull(AjusteFob, 0) from dbo.' + @c + N'),
                @total decimal(18,4) = (select sum(TotalFob) from dbo.' + @s + N');
        if @ajuste <> 0 and @total > 0
            update dbo.' + @s + N' set TotalFob = TotalFob + round(@ajuste * TotalFob / @total, 2);');
end
GO
-- El ajuste a incluir de la carátula, repartido entre los subitems.
create procedure dbo.ProrrateoAjusteIncluirSubitems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId);
    exec (N'declare @ajuste decimal(18,4) = (select isnull(AjusteIncluir, 0) from dbo.' + @c + N'),
                @total decimal(18,4) = (select sum(TotalFob) from dbo.' + @s + N');
        if @ajuste <> 0 and @total > 0
            update dbo.' + @s + N' set AjusteIncluir = round(@ajuste * TotalFob / @total, 2);');
end
GO
-- El ajuste a deducir de la carátula, repartido entre los subitems.
create procedure dbo.ProrrateoAjusteDeducirSubitems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @c nvarchar(300) = quotename(N'Caratulas-' + @caratulaId),
        @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId);
    exec (N'declare @ajuste decimal(18,4) = (select isnull(AjusteDeducir, 0) from dbo.' + @c + N'),
                @total decimal(18,4) = (select sum(TotalFob) from dbo.' + @s + N');
        if @ajuste <> 0 and @total > 0
            update dbo.' + @s + N' set AjusteDeducir = round(@ajuste * TotalFob / @total, 2);');
end
GO
-- Con los kilos ya repartidos, la cantidad en kilogramos (unidad 01) que falta es el kilo neto (como AsignarSubitems).
create procedure dbo.UpdateSubitemsConKgNeto
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId);
    exec (N'update dbo.' + @s + N' set CantidadDeclarada = KgNeto where CodigoUnidadDeclarada = ''01'' and CantidadDeclarada = 0;
        update dbo.' + @s + N' set CantidadEstadistica = KgNeto where CodigoUnidadEstadistica = ''01'' and CantidadEstadistica = 0;');
end
GO
-- Junta los subitems iguales en subitems agrupados (ver el comienzo) y anota en IdRel a cuál fue cada uno. El artículo
-- (@usarCodigoArticulo) o la descripción (@agrupamientoDescripcionSimi: 2 la del catálogo, 3 la del Rensatix) los separan
-- cuando se pide.
create procedure dbo.AgruparSubitems
    @caratulaId nvarchar(100), @usarCodigoArticulo bit, @agrupamientoDescripcionSimi int
as
begin
    set nocount on;
    declare @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId),
        @g nvarchar(300) = quotename(N'SubitemsAgrupados-' + @caratulaId),
        @r nvarchar(300) = quotename(N'IdRel-' + @caratulaId),
        @v nvarchar(300) = quotename(N'VentajasArticulo-' + @caratulaId),
        @ic nvarchar(300) = quotename(N'InformacionComplementariaArticulo-' + @caratulaId);
    declare @sql nvarchar(max) = N'update dbo.' + @s + N' set
            Ncm = isnull(Ncm, ''''), Sufijos = isnull(Sufijos, ''''), CodigoUnidadDeclarada =
            isnull(CodigoUnidadDeclarada, ''''), CodigoUnidadEstadistica = isnull(CodigoUnidadEstadistica, ''''),
            CodigoPaisOrigen = isnull(CodigoPaisOrigen, ''''), CodigoPaisProcedencia = isnull(CodigoPaisProcedencia,
            ''''), CodigoEstadoMercaderia = isnull(CodigoEstadoMercaderia, ''''), Filler = isnull(Filler, ''''),
            CodigoProrrateo = isnull(CodigoProrrateo, ''''), CodigoEAN = isnull(CodigoEAN, ''''), TipoItem =
            isnull(TipoItem, ''''), Lista = isnull(Lista, ''''), Naladisa = isnull(Naladisa, ''''), CodigoAfip =
            isnull(CodigoAfip, ''''), BienUso = isnull(BienUso, 0),
            TieneInsumosAConsumo = case when InsumosAConsumo > 0 then 1 else 0 end,
            TieneInsumosTemporales = case when InsumosTemporales > 0 then 1 else 0 end,
            CodigoArticuloParaAgrupar = case when @usarCodigoArticulo = 1 then isnull(IdArticulo, '''') else '''' end,
            DescripcionParaAgrupar = case @agrupamientoDescripcionSimi when 2 then isnull(Descripcion, '''') when 3 then isnull(DescripcionRensatix, '''') else '''' end,
            TieneVentajas = case when exists (select 1 from dbo.' + @v + N' v where v.CodigoCatalogo = IdCatalogo and v.CodigoArticulo = IdArticulo) then 1 else 0 end,
            TieneInformacionComplementaria = case when exists (select 1 from dbo.' + @ic + N' i where i.CodigoCatalogo = IdCatalogo and i.CodigoArticulo = IdArticulo) then 1 else 0 end;
        insert into dbo.' + @g + N' (Ncm, Sufijos, CodigoUnidadDeclarada, CodigoUnidadEstadistica, CodigoPaisOrigen, CodigoPaisProcedencia,
            CodigoEstadoMercaderia, Filler, CodigoProrrateo, CodigoEAN, TipoItem, Lista, Naladisa, CodigoAfip,
            BienUso, TieneInsumosAConsumo, TieneInsumosTemporales, TieneVentajas, TieneInformacionComplementaria,
            CodigoArticuloParaAgrupar, DescripcionParaAgrupar,
            IdCatalogo, IdArticulo, Descripcion, Orden, CantidadEnGrupo, CantidadDeclarada, CantidadEstadistica, CantidadDerEspecifico, TotalFob, KgBruto, KgNeto, InsumosAConsumo, InsumosTemporales, AjusteIncluir, AjusteDeducir, Flete, Seguro, PrecioUnitario)
        select Ncm, Sufijos, CodigoUnidadDeclarada, CodigoUnidadEstadistica, CodigoPaisOrigen, CodigoPaisProcedencia,
            CodigoEstadoMercaderia, Filler, CodigoProrrateo, CodigoEAN, TipoItem, Lista, Naladisa, CodigoAfip,
            BienUso, TieneInsumosAConsumo, TieneInsumosTemporales, TieneVentajas, TieneInformacionComplementaria,
            CodigoArticuloParaAgrupar, DescripcionParaAgrupar,
            case when count(distinct isnull(IdCatalogo, '''')) > 1 then ''Agrupados!'' else min(IdCatalogo) end,
            case when count(distinct isnull(IdArticulo, '''')) > 1 then ''Agrupados!'' else min(IdArticulo) end,
            case when count(distinct isnull(Descripcion, '''')) > 1 then ''Agrupados!'' else min(Descripcion) end,
            min(Orden), count(*), isnull(sum(CantidadDeclarada), 0), isnull(sum(CantidadEstadistica), 0), isnull(sum(CantidadDerEspecifico), 0), isnull(sum(TotalFob), 0), isnull(sum(KgBruto), 0), isnull(sum(KgNeto), 0), isnull(sum(InsumosAConsumo), 0), isnull(sum(InsumosTemporales), 0), isnull(sum(AjusteIncluir), 0), isnull(sum(AjusteDeducir), 0), isnull(sum(Flete), 0), isnull(sum(Seguro), 0),
            case when sum(CantidadDeclarada) <> 0 then sum(TotalFob) / sum(CantidadDeclarada) else 0 end
        from dbo.' + @s + N'
        group by Ncm, Sufijos, CodigoUnidadDeclarada, CodigoUnidadEstadistica, CodigoPaisOrigen, CodigoPaisProcedencia,
            CodigoEstadoMercaderia, Filler, CodigoProrrateo, CodigoEAN, TipoItem, Lista, Naladisa, CodigoAfip,
            BienUso, TieneInsumosAConsumo, TieneInsumosTemporales, TieneVentajas, TieneInformacionComplementaria,
            CodigoArticuloParaAgrupar, DescripcionParaAgrupar;
        insert into dbo.' + @r + N' (SubitemId, Descripcion, SubitemAgrupadoId)
        select s.Id, s.Descripcion, g.Id from dbo.' + @s + N' s join dbo.' + @g + N' g on
            s.Ncm = g.Ncm and s.Sufijos = g.Sufijos and s.CodigoUnidadDeclarada = g.CodigoUnidadDeclarada and
            s.CodigoUnidadEstadistica = g.CodigoUnidadEstadistica and s.CodigoPaisOrigen = g.CodigoPaisOrigen and
            s.CodigoPaisProcedencia = g.CodigoPaisProcedencia and s.CodigoEstadoMercaderia =
            g.CodigoEstadoMercaderia and s.Filler = g.Filler and s.CodigoProrrateo = g.CodigoProrrateo and
            s.CodigoEAN = g.CodigoEAN and s.TipoItem = g.TipoItem and s.Lista = g.Lista and s.Naladisa = g.Naladisa
            and s.CodigoAfip = g.CodigoAfip and s.BienUso = g.BienUso and s.TieneInsumosAConsumo =
            g.TieneInsumosAConsumo and s.TieneInsumosTemporales = g.TieneInsumosTemporales and s.TieneVentajas =
            g.TieneVentajas and s.TieneInformacionComplementaria = g.TieneInformacionComplementaria and
            s.CodigoArticuloParaAgrupar = g.CodigoArticuloParaAgrupar and s.DescripcionParaAgrupar =
            g.DescripcionParaAgrupar;';
    exec sp_executesql @sql, N'@usarCodigoArticulo bit, @agrupamientoDescripcionSimi int',
        @usarCodigoArticulo = @usarCodigoArticulo, @agrupamientoDescripcionSimi = @agrupamientoDescripcionSimi;
end
GO
-- Al agrupar por número de artículo, los subitems agrupados del mismo artículo y posición que quedaron separados (Armar
-- los junta en uno).
create procedure dbo.SelectSubitemsAgrupadosDuplicados
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @g nvarchar(300) = quotename(N'SubitemsAgrupados-' + @caratulaId);
    exec (N'select g.* from dbo.' + @g + N' g where g.CodigoArticuloParaAgrupar <> ''''
        and exists (select 1 from dbo.' + @g + N' o where o.Id <> g.Id and o.CodigoArticuloParaAgrupar = g.CodigoArticuloParaAgrupar and o.Ncm = g.Ncm)
        order by g.Orden, g.Id;');
end
GO
-- Junta en items los subitems agrupados (ver el comienzo) y anota en cada uno su item.
create procedure dbo.AgruparItems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @g nvarchar(300) = quotename(N'SubitemsAgrupados-' + @caratulaId),
        @i nvarchar(300) = quotename(N'Items-' + @caratulaId);
    declare @sql nvarchar(max) = N'insert into dbo.' + @i + N' (Ncm, CodigoUnidadDeclarada, CodigoUnidadEstadistica, CodigoPaisOrigen, CodigoPaisProcedencia,
            CodigoEstadoMercaderia, Filler, CodigoProrrateo, TipoItem, Lista, Naladisa, CodigoAfip, BienUso,
            TieneInsumosAConsumo, TieneInsumosTemporales, TieneVentajas, TieneInformacionComplementaria,
            DescripcionParaAgrupar,
            IdArticulo, Orden, CantidadDeclarada, CantidadEstadistica, CantidadDerEspecifico, TotalFob, KgBruto, KgNeto, InsumosAConsumo, InsumosTemporales, AjusteIncluir, AjusteDeducir, Flete, Seguro, PrecioUnitario)
        select Ncm, CodigoUnidadDeclarada, CodigoUnidadEstadistica, CodigoPaisOrigen, CodigoPaisProcedencia,
            CodigoEstadoMercaderia, Filler, CodigoProrrateo, TipoItem, Lista, Naladisa, CodigoAfip, BienUso,
            TieneInsumosAConsumo, TieneInsumosTemporales, TieneVentajas, TieneInformacionComplementaria,
            DescripcionParaAgrupar,
            case when count(distinct isnull(IdArticulo, '''')) > 1 then ''Agrupados!'' else min(IdArticulo) end,
            min(Orden), sum(CantidadDeclarada), sum(CantidadEstadistica), sum(CantidadDerEspecifico), sum(TotalFob), sum(KgBruto), sum(KgNeto), sum(InsumosAConsumo), sum(InsumosTemporales), sum(AjusteIncluir), sum(AjusteDeducir), sum(Flete), sum(Seguro),
            case when sum(CantidadDeclarada) <> 0 then sum(TotalFob) / sum(CantidadDeclarada) else 0 end
        from dbo.' + @g + N'
        group by Ncm, CodigoUnidadDeclarada, CodigoUnidadEstadistica, CodigoPaisOrigen, CodigoPaisProcedencia,
            CodigoEstadoMercaderia, Filler, CodigoProrrateo, TipoItem, Lista, Naladisa, CodigoAfip, BienUso,
            TieneInsumosAConsumo, TieneInsumosTemporales, TieneVentajas, TieneInformacionComplementaria,
            DescripcionParaAgrupar;
        update dbo.' + @g + N' set ItemId = (select i.Id from dbo.' + @i + N' i where
            i.Ncm = dbo.' + @g + N'.Ncm and i.CodigoUnidadDeclarada = dbo.' + @g + N'.CodigoUnidadDeclarada and
            i.CodigoUnidadEstadistica = dbo.' + @g + N'.CodigoUnidadEstadistica and i.CodigoPaisOrigen = dbo.' + @g
            + N'.CodigoPaisOrigen and i.CodigoPaisProcedencia = dbo.' + @g + N'.CodigoPaisProcedencia and
            i.CodigoEstadoMercaderia = dbo.' + @g + N'.CodigoEstadoMercaderia and i.Filler = dbo.' + @g + N'.Filler
            and i.CodigoProrrateo = dbo.' + @g + N'.CodigoProrrateo and i.TipoItem = dbo.' + @g + N'.TipoItem and
            i.Lista = dbo.' + @g + N'.Lista and i.Naladisa = dbo.' + @g + N'.Naladisa and i.CodigoAfip = dbo.' + @g
            + N'.CodigoAfip and i.BienUso = dbo.' + @g + N'.BienUso and i.TieneInsumosAConsumo = dbo.' + @g +
            N'.TieneInsumosAConsumo and i.TieneInsumosTemporales = dbo.' + @g + N'.TieneInsumosTemporales and
            i.TieneVentajas = dbo.' + @g + N'.TieneVentajas and i.TieneInformacionComplementaria = dbo.' + @g +
            N'.TieneInformacionComplementaria and i.DescripcionParaAgrupar = dbo.' + @g + N'.DescripcionParaAgrupar);';
    exec (@sql);
end
GO
-- Los items con sus subitems agrupados, una fila por subitem agrupado (Armar las separa en SubitemAgrupadoId).
create procedure dbo.SelectItems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @g nvarchar(300) = quotename(N'SubitemsAgrupados-' + @caratulaId),
        @i nvarchar(300) = quotename(N'Items-' + @caratulaId);
    exec (N'select i.Id, i.NroItem, i.IdArticulo, i.Orden, i.CodigoEAN, i.PrecioUnitario, i.CantidadDeclarada,
            i.CantidadEstadistica, i.CantidadDerEspecifico, i.TotalFob, i.KgBruto, i.KgNeto, i.InsumosAConsumo,
            i.InsumosTemporales, i.AjusteIncluir, i.AjusteDeducir, i.Flete, i.Seguro, i.Ncm,
            i.CodigoUnidadDeclarada, i.CodigoUnidadEstadistica, i.CodigoPaisOrigen, i.CodigoPaisProcedencia,
            i.CodigoEstadoMercaderia, i.Filler, i.CodigoProrrateo, i.TipoItem, i.Lista, i.Naladisa, i.CodigoAfip,
            i.BienUso, i.TieneInsumosAConsumo, i.TieneInsumosTemporales, i.TieneVentajas,
            i.TieneInformacionComplementaria, i.DescripcionParaAgrupar,
            g.Id as SubitemAgrupadoId, g.*
        from dbo.' + @i + N' i join dbo.' + @g + N' g on g.ItemId = i.Id
        order by i.Orden, i.Id, g.Orden, g.Id;');
end
GO
-- Las ventajas de los artículos de cada subitem agrupado (ItemId es el subitem agrupado).
create procedure dbo.SelectVentajasItems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId),
        @r nvarchar(300) = quotename(N'IdRel-' + @caratulaId),
        @x nvarchar(300) = quotename(N'VentajasArticulo-' + @caratulaId);
    exec (N'select distinct r.SubitemAgrupadoId as ItemId, x.Codigo, cast(null as nvarchar(max)) as Valor
        from dbo.' + @r + N' r join dbo.' + @s + N' s on s.Id = r.SubitemId
        join dbo.' + @x + N' x on x.CodigoCatalogo = s.IdCatalogo and x.CodigoArticulo = s.IdArticulo;');
end
GO
-- La información complementaria de los artículos de cada subitem agrupado.
create procedure dbo.SelectInformacionComplementariaItems
    @caratulaId nvarchar(100)
as
begin
    set nocount on;
    declare @s nvarchar(300) = quotename(N'Subitems-' + @caratulaId),
        @r nvarchar(300) = quotename(N'IdRel-' + @caratulaId),
        @x nvarchar(300) = quotename(N'InformacionComplementariaArticulo-' + @caratulaId);
    exec (N'select distinct r.SubitemAgrupadoId as ItemId, x.Codigo, x.Valor as Valor
        from dbo.' + @r + N' r join dbo.' + @s + N' s on s.Id = r.SubitemId
        join dbo.' + @x + N' x on x.CodigoCatalogo = s.IdCatalogo and x.CodigoArticulo = s.IdArticulo;');
end
GO
