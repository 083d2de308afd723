using System.Net;
using System.Text;
using Presentation.Infra.WebProxy;

namespace WebserviceClients.Services
{
    public static class Autenticacao
    {
        public static string ConsultaVersaoDoServico() => Envia("versao", "");

        /// <summary>
        /// The body is user:password, so ana and 123 become ana:123. The result is true only when
        /// the reply is exactly sim.
        /// </summary>
        public static bool Autentica(string usuario, string senha) => Envia("autentica", usuario + ":" + senha) == "sim";

        private static string Envia(string metodo, string corpo)
        {
            var cliente = new WebClient { Encoding = Encoding.UTF8, Proxy = WebRequest.GetSystemWebProxy() };
            if (ProxyCredentialsCache.UserName != null)
                cliente.Proxy.Credentials = new NetworkCredential(ProxyCredentialsCache.UserName, ProxyCredentialsCache.Password);
            return cliente.UploadString("http://" + Presentation.Infra.Context.Context.HostName + "/" + metodo, corpo);
        }
    }
}
