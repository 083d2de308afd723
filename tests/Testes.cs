/*
 * Tests drive the views with a timer whose ticks act on the topmost open form while a modal call
 * blocks. They check the login result for each password. They check that a service call through a
 * proxy fails until proxy credentials are cached. They check that verificaVersao opens the update
 * form for offered version 1.0.5 and no form for 1.3.0.
 */
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using GRPrincipal.Views;
using Presentation.Infra.Context;
using Presentation.Infra.WebProxy;
using WebserviceClients.Services;
using Xunit;

public class Testes
{
    public Testes() => Context.Inicializa();

    // Each timer tick hands the topmost form the next step.
    private static void ComPassos(Action acao, params Action<Form>[] passos)
    {
        int i = 0;
        var timer = new Timer { Interval = 300 };
        // Ticks run in the modal call's message loop; ticks after the last step do nothing.
        timer.Tick += delegate { if (i < passos.Length) passos[i++](Application.OpenForms[Application.OpenForms.Count - 1]); };
        timer.Start();
        acao();
        timer.Dispose();
    }

    [Theory]
    [InlineData("123", DialogResult.OK)]
    [InlineData("errada", DialogResult.Cancel)]
    public void LoginAceitaSoOParCerto(string senha, DialogResult fim)
    {
        var login = new FLogin();
        ComPassos(() => login.ShowDialog(), f =>
        {
            // Panel children 1 and 3 are the name and password boxes.
            f.Controls[0].Controls[1].Text = "ana";
            f.Controls[0].Controls[3].Text = senha;
            // Queues the click to run after this tick returns.
            f.BeginInvoke(new Action(((Button)f.AcceptButton).PerformClick));
        }, f => { Assert.IsNotType<FLogin>(f); f.Close(); }, f => f.Close());
        Assert.Equal(fim, login.DialogResult);
    }

    [Fact]
    public void ConsultaPeloProxyPedeCredenciais()
    {
        // Autenticacao gets its proxy from GetSystemWebProxy, which this test expects to read
        // http_proxy.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:8888");
        Context.HostName = Environment.MachineName + ":8080";
        Assert.Throws<WebException>(() => Autenticacao.ConsultaVersaoDoServico());
        ProxyCredentialsCache.UserName = "proxy";
        ProxyCredentialsCache.Password = "segredo";
        Assert.Equal("1.2.0", Autenticacao.ConsultaVersaoDoServico());
    }

    [Theory]
    [InlineData("1.0.5", "AtualizacaoDeVersaoView")]
    [InlineData("1.3.0", null)]
    public void AtualizacaoSoQuandoNaoEMaisNovaQueOServidor(string oferecida, string vista)
    {
        Environment.SetEnvironmentVariable("DEPLOYMENT_UPDATE", oferecida);
        string aberta = null;
        // verificaVersao is private static, hence the reflection; the step records the name of the
        // form it opens, if any.
        ComPassos(() => typeof(GerenteGlobal.Program).GetMethod("verificaVersao", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), f => { aberta = f.GetType().Name; f.Close(); });
        Assert.Equal(vista, aberta);
    }
}
