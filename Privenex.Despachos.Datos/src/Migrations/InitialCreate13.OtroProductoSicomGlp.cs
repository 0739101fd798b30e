namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate13));

        public override void Up()
        {
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenFacturado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenNoDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenSolicitado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenInicial", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenPedidoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenSolicitadoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenNoDespachadoMotonave", c => c.Double());
            this.AlterColumn("dbo.Despacho", "Des_VolumenCargar", c => c.Double());
            this.AlterColumn("dbo.Despacho", "Des_VolumenCargado", c => c.Double());
            this.AlterColumn("dbo.Balance", "Bal_Bruto", c => c.Double());
            this.AlterColumn("dbo.Balance", "Bal_Tara", c => c.Double());
            this.AlterColumn("dbo.Balance", "Bal_Neto", c => c.Double());
            this.AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_Volumen", c => c.Double());
            this.AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_Tara", c => c.Double());
            this.AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_Bruto", c => c.Double());
            this.AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_VolumenAutorizado", c => c.Double());
            this.AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_SaldoVolumenSolicitado", c => c.Double());
            this.AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_VolumenDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenAPresupuestar", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenPresupuestado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenPresupuestadoCR", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenFacturado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenSolicitado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenAPresupuestar", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenPresupuestado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenPresupuestadoCR", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenFacturado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenSolicitado", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenInicial", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenPedidoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenSolicitadoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenNoDespachadoMotonave", c => c.Double());
            this.AlterColumn("dbo.Orden_Cargue", "Orden_VolumenCargar", c => c.Double());
            this.AlterColumn("dbo.Orden_Cargue", "Orden_CantidadCargada", c => c.Double());
            this.AlterColumn("dbo.Orden_Cargue_Detalle", "Orden_VolumenCargue", c => c.Double());
            this.AlterColumn("dbo.Orden_Cargue_Detalle", "Orden_VolumenCargado", c => c.Double());
            this.AlterColumn("dbo.Despacho_Posicion_Fija", "Des_VolumenCargar", c => c.Double());
            this.AlterColumn("dbo.Despacho_Posicion_Fija", "Des_VolumenCargado", c => c.Double());
            this.AlterColumn("dbo.DetallePosicionFija", "Camion_Gln_Por_Hora", c => c.Double());
            this.AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Autorizado", c => c.Double());
            this.AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Solicitado", c => c.Double());
            this.AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Despachado", c => c.Double());
            this.AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_No_Despachado", c => c.Double());
            this.AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_APresupuestar", c => c.Double());
            this.AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Presupuestado", c => c.Double());
            this.AlterColumn("dbo.PlanCargueSicom", "Cantidad_Despacho", c => c.Double());
            this.AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Autorizado", c => c.Double());
            this.AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Solicitado", c => c.Double());
            this.AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Despachado", c => c.Double());
            this.AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_No_Despachado", c => c.Double());
            this.AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_APresupuestar", c => c.Double());
            this.AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Presupuestado", c => c.Double());
            this.AlterColumn("dbo.DespachoTanquesRefrigerados", "Des_VolumenCargar", c => c.Double());
            this.AlterColumn("dbo.DespachoTanquesRefrigerados", "Des_VolumenCargado", c => c.Double());
            this.AlterColumn("dbo.DetalleBalancePosicionFija", "Camion_Gln_Por_Hora", c => c.Double());
            this.AlterColumn("dbo.DetalleBalancePosicionFija", "Camiontanque_Gln_Por_Hora", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenInicial", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenPedidoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenSolicitadoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenNoDespachadoMotonave", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenNoDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenDespachado", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenSolicitado", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenFacturado", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenPresupuestadoCR", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenPresupuestado", c => c.Double());
            this.AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenAPresupuestar", c => c.Double());
            this.AlterColumn("dbo.TRM", "TRM_Valor", c => c.Double());
            this.AlterColumn("dbo.Orden_Cargue_Para_Sicom_Glp", "Cantidad_Orden", c => c.Double());
            this.AlterColumn("dbo.Despacho_SICOM", "Cantidad_Despacho", c => c.Double());
            this.AlterColumn("dbo.ProveedorPlanCargueGLP", "Cantidad_Asignada", c => c.Double());
            this.AlterColumn("dbo.Despacho_Tanque_SICOM", "CantidadLote", c => c.Double());
            this.AlterColumn("dbo.PlanCargaGLP", "Cantidad_Despacho", c => c.Double());
            this.AlterColumn("dbo.SolicitudLiquidos", "Volumen", c => c.Double());
            this.AlterColumn("dbo.Operaciones", "Volumen", c => c.Double());
            this.AlterColumn("dbo.ConsecutivoDespacho_Sicom_Glp", "Cantidad_Despacho", c => c.Double());
            this.AlterColumn("dbo.Operaciones_Detalle", "Volumen", c => c.Double());
            this.AlterColumn("dbo.Liquidacion_Detalle", "Volumen", c => c.Double());

            CreateTable(
                "dbo.Inventario_SICOM_GLP",
                c => new
                    {
                        Id_Inventario = c.Int(nullable: false, identity: true),
                        Fecha = c.DateTime(),
                        Id_Producto = c.Int(nullable: false),
                        Id_Sede = c.Int(nullable: false),
                        Id_Tanque = c.Int(nullable: false),
                        Existencias = c.Int(nullable: false),
                        Estado = c.Boolean(nullable: false),
                        Usuario_Creacion = c.String(maxLength: 100),
                        Fecha_Creacion = c.DateTime(nullable: false),
                        Usuario_Modificacion = c.String(maxLength: 100),
                        Fecha_Modificacion = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id_Inventario);
        
            CreateTable(
                "dbo.Contrato_Sicom_Glp",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ContratoId = c.Int(nullable: true),
                        NumeroOperacionCliente = c.String(maxLength: 100),
                        NumeroOperacionDistrito = c.String(maxLength: 100),
                        Latitud = c.String(maxLength: 32, unicode: false),
                        Longitud = c.String(maxLength: 32, unicode: false),
                        Id_Sede = c.Int(nullable: false),
                        Id_Producto = c.Int(nullable: false),
                        NumeroGuia = c.Long(),
                        NumeroPrecinte = c.String(maxLength: 100),
                        FechaGuia = c.DateTime(),
                        Src_Id_Instalacion = c.Int(nullable: false),
                        Dst_Id_Instalacion = c.Int(nullable: false),
                        Id_Sede_Cliente = c.Int(nullable: false),
                        Vigencia = c.String(maxLength: 100),
                        Id_Sitio_Entrega_Contrato = c.Int(nullable: false),
                        Id_Sitio_Llegada_Cliente = c.Int(nullable: false),
                        EstadoId = c.Int(nullable: false),
                        MotivoRechazoId = c.Int(),
                        Observacion = c.String(),
                        Usuario_Creacion = c.String(maxLength: 100),
                        Fecha_Creacion = c.DateTime(nullable: false),
                        Usuario_Modificacion = c.String(maxLength: 100),
                        Fecha_Modificacion = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Inventario_SICOM_GLP", t => t.ContratoId)
                .Index(t => t.ContratoId);
        
            CreateTable(
                "dbo.Contrato_Contabilidad",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        IdContratoContabilidad = c.Int(nullable: false),
                        Codigo_Contrato_Contabilidad = c.Int(nullable: false),
                        IdContrato = c.Int(nullable: false),
                        Codigo_Contrato = c.Int(nullable: false),
                        Vigente_Desde = c.DateTime(nullable: false, storeType: "date"),
                        Vigente_Hasta = c.DateTime(nullable: false, storeType: "date"),
                        Descripcion = c.String(maxLength: 50),
                        Codigo_Tercero_Cliente = c.Int(nullable: false),
                        Nombre_Cliente = c.String(maxLength: 200),
                        Id_Documento = c.Int(nullable: false),
                        Subservicio_Modalidad_Transporte_Id = c.Int(nullable: false),
                        Servicio_Id = c.Int(nullable: false),
                        Producto_Id = c.Int(nullable: false),
                        Unidad_Medida_Id = c.Int(nullable: false),
                        Modalidad_Vta_Id = c.Int(nullable: false),
                        Consecutivo_Origen = c.Int(nullable: false),
                        Consecutivo_Origen_Padre = c.Int(nullable: false),
                        Tipo_Contrato_Id = c.Int(nullable: false),
                        Precios_En = c.String(maxLength: 1),
                        Tipo_Facturacion_Id = c.Int(nullable: false),
                        Periodo_Facturar_Mes = c.String(maxLength: 50),
                        Consecutivo_Cargue = c.Int(nullable: false),
                        Valor_Garantizado = c.Long(),
                        Volumen = c.Int(nullable: false),
                        Valor_Tarifa_Venta = c.Int(nullable: false),
                        Valor_Maximo = c.Long(),
                        MultiDespacho = c.Boolean(nullable: false),
                        Mes_Finalizado = c.Long(),
                        Ultimo_Despacho = c.String(),
                        Vigente = c.Boolean(nullable: false),
                        Monto_Total_Pesos = c.Long(),
                        Monto_Total_Dolares = c.Long(),
                        Monto_Avance = c.Long(),
                        Monto_Disponible = c.Long(),
                        Usuario_Creacion = c.String(maxLength: 100),
                        Fecha_Creacion = c.DateTime(nullable: false),
                        Usuario_Modificacion = c.String(maxLength: 100),
                        Fecha_Modificacion = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
        
            CreateTable(
                "dbo.ContratoContabilidad",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        IdContratoContabilidad = c.Int(nullable: false),
                        Codigo_Contrato_Contabilidad = c.Int(nullable: false),
                        IdContrato = c.Int(nullable: false),
                        Codigo_Contrato = c.Int(nullable: false),
                        Vigente_Desde = c.DateTime(nullable: false, storeType: "date"),
                        Vigente_Hasta = c.DateTime(nullable: false, storeType: "date"),
                        Descripcion = c.String(maxLength: 50),
                        Codigo_Tercero_Cliente = c.Int(nullable: false),
                        Nombre_Cliente = c.String(maxLength: 200),
                        Id_Documento = c.Int(nullable: false),
                        Subservicio_Modalidad_Transporte_Id = c.Int(nullable: false),
                        Servicio_Id = c.Int(nullable: false),
                        Producto_Id = c.Int(nullable: false),
                        Unidad_Medida_Id = c.Int(nullable: false),
                        Modalidad_Vta_Id = c.Int(nullable: false),
                        Consecutivo_Origen = c.Int(nullable: false),
                        Consecutivo_Origen_Padre = c.Int(nullable: false),
                        Tipo_Contrato_Id = c.Int(nullable: false),
                        Precios_En = c.String(maxLength: 1),
                        Tipo_Facturacion_Id = c.Int(nullable: false),
                        Periodo_Facturar_Mes = c.String(maxLength: 50),
                        Consecutivo_Cargue = c.Int(nullable: false),
                        Valor_Garantizado = c.Long(),
                        Volumen = c.Int(nullable: false),
                        Valor_Tarifa_Venta = c.Int(nullable: false),
                        Valor_Maximo = c.Long(),
                        MultiDespacho = c.Boolean(nullable: false),
                        Mes_Finalizado = c.Long(),
                        Ultimo_Despacho = c.String(),
                        Vigente = c.Boolean(nullable: false),
                        Monto_Total_Pesos = c.Long(),
                        Monto_Total_Dolares = c.Long(),
                        Monto_Avance = c.Long(),
                        Monto_Disponible = c.Long(),
                        Usuario_Creacion = c.String(maxLength: 100),
                        Fecha_Creacion = c.DateTime(nullable: false),
                        Usuario_Modificacion = c.String(maxLength: 100),
                        Fecha_Modificacion = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
        
            CreateTable(
                "dbo.Contrato",
                c => new
                    {
                        ContratoId = c.Int(nullable: false, identity: true),
                        Codigo = c.String(nullable: false, maxLength: 50, unicode: false),
                        EmpresaId = c.Int(nullable: false),
                        OrigenContratoId = c.Int(nullable: false),
                        TerceroId = c.Int(nullable: false),
                        LineaNegocioId = c.Int(nullable: false),
                        Id_Sede = c.Int(nullable: false),
                        Precio_Sin_Iva = c.Double(),
                        Precio_Iva_Incluido = c.Double(),
                        Id_Documento = c.Int(),
                        Fecha_Documento = c.DateTime(nullable: false),
                        Version_Contrato = c.String(maxLength: 100),
                        Modo_Transporte_Id = c.Int(nullable: false),
                        ModoVentaId = c.Int(nullable: false),
                        ModalidadTransporteContratoId = c.Int(nullable: false),
                        ServicioContratoId = c.Int(nullable: false),
                        TipoContratoId = c.Int(nullable: false),
                        SoporteRevisionTarifaTransporte_Venta_Id = c.String(maxLength: 100),
                        PreciosExpresadosEn = c.Int(nullable: false),
                        FuenteRevTarifaTransporte_Venta = c.String(maxLength: 100),
                        SoporteRevTarifaTransporte_Compra = c.String(maxLength: 100),
                        FuenteRevTarifaTransporte_Compra = c.String(maxLength: 100),
                        TipoFacturacionId = c.Int(nullable: false),
                        PeriodoFacturar = c.String(maxLength: 50),
                        ConsecutivoCargue = c.Int(nullable: false),
                        FechaInicioOperacion = c.DateTime(),
                        Hora_Inicio = c.Time(precision: 7),
                        Fecha_Fin_Operacion = c.DateTime(),
                        Fecha_Desde_Vigencia = c.DateTime(nullable: false),
                        Fecha_Hasta_Vigencia = c.DateTime(nullable: false),
                        Vlr_Tarifa_Trans_Compra = c.Double(),
                        Unidad_Medida = c.Int(nullable: false),
                        Vlr_Max_Acumulado = c.Double(),
                        Vlr_Garantizado = c.Double(),
                        MultiDespacho = c.Boolean(nullable: false),
                        MesFinalizadoDespProg = c.DateTime(),
                        UltimoDespacho = c.String(),
                        Observacion = c.String(),
                        CuentaCobro_Administracion_Aeropuerto = c.Boolean(),
                        Volumen = c.Int(nullable: false),
                        Vlr_Tarifa_Trans_Venta = c.Double(nullable: false),
                        Subservicio_Transporte_ContratoId = c.Int(nullable: false),
                        ProductoId = c.Int(nullable: false),
                        Sobrecosto = c.Int(nullable: false),
                        TotalPesos = c.Double(),
                        TotalDolares = c.Double(),
                        MontoAcumuladoContratos = c.Double(),
                        MontoDisponible = c.Double(),
                        Usuario_Creacion = c.String(maxLength: 100),
                        Fecha_Creacion = c.DateTime(nullable: false),
                        Usuario_Modificacion = c.String(maxLength: 100),
                        Fecha_Modificacion = c.DateTime(),
                        Estado = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ContratoId);
        }

        public override void Down()
        {
            DropForeignKey("dbo.Contrato_Sicom_Glp", "ContratoId", "dbo.Inventario_SICOM_GLP");
            DropIndex("dbo.Contrato_Sicom_Glp", new[] { "ContratoId" });
            DropTable("dbo.Contrato");
            DropTable("dbo.ContratoContabilidad");
            DropTable("dbo.Contrato_Contabilidad");
            DropTable("dbo.Contrato_Sicom_Glp");
            DropTable("dbo.Inventario_SICOM_GLP");
            AlterColumn("dbo.Liquidacion_Detalle", "Volumen", c => c.Int(nullable: false));
            AlterColumn("dbo.Operaciones_Detalle", "Volumen", c => c.Int(nullable: false));
            AlterColumn("dbo.ConsecutivoDespacho_Sicom_Glp", "Cantidad_Despacho", c => c.Int());
            AlterColumn("dbo.Operaciones", "Volumen", c => c.Int(nullable: false));
            AlterColumn("dbo.SolicitudLiquidos", "Volumen", c => c.Int(nullable: false));
            AlterColumn("dbo.PlanCargaGLP", "Cantidad_Despacho", c => c.Int());
            AlterColumn("dbo.Despacho_Tanque_SICOM", "CantidadLote", c => c.Int());
            AlterColumn("dbo.ProveedorPlanCargueGLP", "Cantidad_Asignada", c => c.Int());
            AlterColumn("dbo.Despacho_SICOM", "Cantidad_Despacho", c => c.Int());
            AlterColumn("dbo.Orden_Cargue_Para_Sicom_Glp", "Cantidad_Orden", c => c.Int(nullable: false));
            AlterColumn("dbo.TRM", "TRM_Valor", c => c.Int());
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenAPresupuestar", c => c.Int());
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenPresupuestado", c => c.Int());
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenPresupuestadoCR", c => c.Int());
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenFacturado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenSolicitado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenDespachado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_BaseOperativa_Detalle", "Pedido_VolumenNoDespachado", c => c.Int());
            AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenNoDespachadoMotonave", c => c.Int());
            AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenSolicitadoMotonave", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenPedidoMotonave", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_BaseOperativa", "Pedido_VolumenInicial", c => c.Int(nullable: false));
            AlterColumn("dbo.DetalleBalancePosicionFija", "Camiontanque_Gln_Por_Hora", c => c.Int(nullable: false));
            AlterColumn("dbo.DetalleBalancePosicionFija", "Camion_Gln_Por_Hora", c => c.Int(nullable: false));
            AlterColumn("dbo.DespachoTanquesRefrigerados", "Des_VolumenCargado", c => c.Int());
            AlterColumn("dbo.DespachoTanquesRefrigerados", "Des_VolumenCargar", c => c.Int());
            AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Presupuestado", c => c.Int());
            AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_APresupuestar", c => c.Int());
            AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_No_Despachado", c => c.Int());
            AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Despachado", c => c.Int(nullable: false));
            AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Solicitado", c => c.Int(nullable: false));
            AlterColumn("dbo.DetallePrePedidoPosicionFija", "Pedido_Volumen_Autorizado", c => c.Int());
            AlterColumn("dbo.PlanCargueSicom", "Cantidad_Despacho", c => c.Int());
            AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Presupuestado", c => c.Int());
            AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_APresupuestar", c => c.Int());
            AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_No_Despachado", c => c.Int(nullable: false));
            AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Despachado", c => c.Int(nullable: false));
            AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Solicitado", c => c.Int());
            AlterColumn("dbo.DetallePedidoPosicionFija", "Pedido_Volumen_Autorizado", c => c.Int());
            AlterColumn("dbo.DetallePosicionFija", "Camion_Gln_Por_Hora", c => c.Int(nullable: false));
            AlterColumn("dbo.Despacho_Posicion_Fija", "Des_VolumenCargado", c => c.Int());
            AlterColumn("dbo.Despacho_Posicion_Fija", "Des_VolumenCargar", c => c.Int());
            AlterColumn("dbo.Orden_Cargue_Detalle", "Orden_VolumenCargado", c => c.Int());
            AlterColumn("dbo.Orden_Cargue_Detalle", "Orden_VolumenCargue", c => c.Int());
            AlterColumn("dbo.Orden_Cargue", "Orden_CantidadCargada", c => c.Int());
            AlterColumn("dbo.Orden_Cargue", "Orden_VolumenCargar", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenNoDespachadoMotonave", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenSolicitadoMotonave", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenPedidoMotonave", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Motonave", "Pedido_VolumenInicial", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenSolicitado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenDespachado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenFacturado", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenPresupuestadoCR", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenPresupuestado", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "Pedido_VolumenAPresupuestar", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenSolicitado", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenDespachado", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenFacturado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenPresupuestadoCR", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenPresupuestado", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho_Detalle", "PBDD_VolumenAPresupuestar", c => c.Int());
            AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_VolumenDespachado", c => c.Int());
            AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_SaldoVolumenSolicitado", c => c.Int());
            AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_VolumenAutorizado", c => c.Int(nullable: false));
            AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_Bruto", c => c.Int(nullable: false));
            AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_Tara", c => c.Int(nullable: false));
            AlterColumn("dbo.Solicitud_Transporte_Glp", "Soli_Volumen", c => c.Int(nullable: false));
            AlterColumn("dbo.Balance", "Bal_Neto", c => c.Int());
            AlterColumn("dbo.Balance", "Bal_Tara", c => c.Int(nullable: false));
            AlterColumn("dbo.Balance", "Bal_Bruto", c => c.Int(nullable: false));
            AlterColumn("dbo.Despacho", "Des_VolumenCargado", c => c.Int());
            AlterColumn("dbo.Despacho", "Des_VolumenCargar", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenNoDespachadoMotonave", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenSolicitadoMotonave", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenPedidoMotonave", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenInicial", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenSolicitado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenNoDespachado", c => c.Int());
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenDespachado", c => c.Int(nullable: false));
            AlterColumn("dbo.Pedido_Base_Despacho", "PB_VolumenFacturado", c => c.Int());
        }
        
        public string Id
        {
            get { return "202303151150425_InitialCreate13"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
