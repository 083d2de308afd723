/*
 * Process-wide proxy credentials; Autenticacao applies them once UserName is set.
 */
namespace Presentation.Infra.WebProxy
{
    public static class ProxyCredentialsCache
    {
        public static string UserName, Password;
    }
}
