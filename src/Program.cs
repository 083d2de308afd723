/*
 * Runs the desktop app's startup: it wires the exception logger, sets DPI and rendering options,
 * initializes the shared Context, settles proxy credentials, checks for a newer deployed release,
 * then shows a login dialog before the main form. The order matters: verificaProxy reads
 * Context.HostName, and both checks call Autenticacao.ConsultaVersaoDoServico, so credentials must
 * be in place before the version query.
 */
using System;
using System.Windows.Forms;
using Facilities.classes;
using GRPrincipal.Views;
using Infra.Service;
using WebserviceClients.Services;

namespace GerenteGlobal
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            try
            {
                GlobalExceptionLogger.WireOnce();

#pragma warning disable CA1416
                Presentation.Infra.Context.DpiSettings.SetDpiAwareness();
#pragma warning restore CA1416

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Presentation.Infra.Context.Context.Inicializa();
                verificaProxy();

                verificaVersao();

                Form loginForm = new FLogin();
                loginForm.ShowDialog();
                // A cancelled or failed login ends the app; only DialogResult.OK starts the main
                // form's message loop.
                if (loginForm.DialogResult != DialogResult.OK)
                    Application.Exit();
                else
                    Application.Run(new FMain());
            }
            catch (Exception e)
            {
                MessageFacilities.ShowException(e);
            }
        }

        private static void verificaVersao()
        {
            try
            {
                // Only ClickOnce network-deployed installs are checked, so a local run skips the
                // update query entirely.
                if (!System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed) return;

                CursorFacilities.showWait();
                System.Deployment.Application.UpdateCheckInfo info = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CheckForDetailedUpdate();
                if (!info.UpdateAvailable) return;

                // The server's version string is parsed with Version; a malformed string throws,
                // lands in the catch below, shows the error and exits with code 1.
                Version versao = new Version(Autenticacao.ConsultaVersaoDoServico());
                // The dialog is skipped if the available release is newer than the server's,
                // compared by major, then minor, then build. For example, available 1.3.0 against
                // server 1.2.9 returns here because 3 > 2.
                if (info.AvailableVersion.Major != versao.Major ? info.AvailableVersion.Major > versao.Major :
                    info.AvailableVersion.Minor != versao.Minor ? info.AvailableVersion.Minor > versao.Minor :
                    info.AvailableVersion.Build > versao.Build)
                {
                    return;
                }

                // The cursor is reset before the modal dialog opens; the finally block also resets
                // it on each early return.
                CursorFacilities.showDefault();
                var f = new AtualizacaoDeVersaoView();
                f.ShowDialog();

            }
            catch (Exception e)
            {
                MessageFacilities.ShowException(e);
                Environment.Exit(1);
            }
            finally
            {
                CursorFacilities.showDefault();
            }
        }

        private static void verificaProxy()
        {
            try
            {
                Uri site = new Uri("http://" + Presentation.Infra.Context.Context.HostName);
                System.Net.IWebProxy proxy = System.Net.WebRequest.GetSystemWebProxy();
                // GetProxy returns the target URI itself when no proxy applies or the host is
                // bypassed, so a matching host means direct access with no credentials needed.
                if (proxy.GetProxy(site).Host == site.Host) return;

                // Credentials already cached are reused without prompting.
                if (!String.IsNullOrEmpty(Presentation.Infra.WebProxy.ProxyCredentialsCache.UserName)) return;

                // The prompt repeats until a probe call succeeds with the entered credentials;
                // cancelling leaves without credentials, and a null view model exits with code 1.
                for (; ; )
                {
                    var f = new GRBase.facilities.CredenciaisProxyView();
                    f.ShowDialog();
                    if (f.DialogResult != DialogResult.OK) return;
                    var model = f.ViewModel;

                    if (model == null)
                        Environment.Exit(1);

                    Presentation.Infra.WebProxy.ProxyCredentialsCache.UserName = model.Nome;
                    Presentation.Infra.WebProxy.ProxyCredentialsCache.Password = model.Senha;
                    try
                    {
                        CursorFacilities.showWait();
                        // The result is discarded; the call only tests whether the proxy accepts
                        // the credentials, and a failure shows the error and prompts again.
                        Autenticacao.ConsultaVersaoDoServico();
                        break;
                    }
                    catch (Exception e)
                    {
                        MessageFacilities.ShowException(e);
                    }
                    finally
                    {
                        CursorFacilities.showDefault();
                    }
                }

            }
            catch (Exception e)
            {
                MessageFacilities.ShowException(e);
                // Any failure outside the retry loop ends the process with exit code 1.
                Environment.Exit(1);
            }
            finally
            {
                CursorFacilities.showDefault();
            }

        }
    }
}
