/*
 * Holds the service host name, read from the HostName appSetting by Inicializa.
 */
using System.Configuration;

namespace Presentation.Infra.Context
{
    public static class Context
    {
        public static string HostName;

        public static void Inicializa() => HostName = ConfigurationManager.AppSettings["HostName"];
    }
}
