using System;
using System.Collections.Generic;
using GarneRen.General;
using GarneRen.General.Controles;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.JSON;
using Xunit;

public class FilaConCodigos
{
    public string Nombre { get; set; }

    public List<string> Codigos { get; set; }
}

public class UtilidadesGeneralesTests
{
    [Fact]
    public void ValidarNroDespacho_AceptaNumeroMane()
    {
        Assert.True(DespachoUtils.ValidarNroDespacho("19001MANE000123L"));
    }

    [Fact]
    public void ObtenerFechaHora_PM_AM_DoceAMEsMedianoche()
    {
        Assert.Equal(new DateTime(2024, 3, 5, 0, 15, 0), FechaUtils.ObtenerFechaHora_PM_AM("05/03/2024 12:15:00 AM"));
    }

    [Fact]
    public void SonIguales_PrimerObjetoNuloNoEsIgualAOtro()
    {
        Assert.False(ObjetoUtils.SonIguales(null, new Fila() { ID = 1 }));
    }

    [Fact]
    public void Traducir_MayoYDocumentos()
    {
        Assert.Equal("Mai", IdiomaUtils.Traducir("Mayo", IdiomaEnum.Aleman));
        Assert.Equal("Documentos", IdiomaUtils.Traducir("Documentos", IdiomaEnum.Portugues));
    }

    [Fact]
    public void ConvertirObjetoJson_ListaDeTextos()
    {
        var Objeto = new FilaConCodigos() { Nombre = "Ana", Codigos = new List<string>() { "IC04" } };
        Assert.Contains("\"Codigos\":[", JsonUtils.ConvertirObjetoJson(Objeto, FormatoJsonEnum.Ejemplo));
        Assert.Contains("[\"IC04\"]", JsonUtils.ConvertirObjetoJson(Objeto, FormatoJsonEnum.Completo));
    }

    [Fact]
    public void ctrlLista_DescargarYEliminarLlamanASuFuncionConElObjetoDeLaFila()
    {
        var Llamados = new List<string>();
        var Lista = new ctrlLista();
        Lista.ParametrosLista = new ParametrosLista() { Objetos = new List<object>() { new Fila() { ID = 4, Nombre = "Ana" } }, MostrarBotonDescargar = true, MostrarBotonEliminar = true };
        Lista.ParametrosLista.FuncionClickBotonDescargar = P => Llamados.Add("Descargar " + ((Fila)P[0]).Nombre);
        Lista.ParametrosLista.FuncionClickBotonEliminar = P => Llamados.Add("Eliminar " + ((Fila)P[0]).Nombre);
        Lista.CargarObjetos();

        var Pendientes = new Stack<System.Windows.Forms.Control>(new[] { Lista });
        while (Pendientes.Count > 0)
        {
            foreach (System.Windows.Forms.Control Control in Pendientes.Pop().Controls)
            {
                if (Control is ctrlBotonCirculo) typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Control.Controls[0], new object[] { EventArgs.Empty });
                else Pendientes.Push(Control);
            }
        }
        Assert.Equal(new List<string>() { "Descargar Ana", "Eliminar Ana" }, Llamados);
    }
}
