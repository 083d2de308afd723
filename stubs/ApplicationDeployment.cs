// Stand-in for ClickOnce, which Mono lacks: DEPLOYMENT_UPDATE names the version on offer.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => Environment.GetEnvironmentVariable("DEPLOYMENT_UPDATE") != null;

        public static ApplicationDeployment CurrentDeployment => new ApplicationDeployment();

        public UpdateCheckInfo CheckForDetailedUpdate() => new UpdateCheckInfo();

        /// <summary>
        /// Only clears DEPLOYMENT_UPDATE, whereas ClickOnce's Update downloads and installs the
        /// update.
        /// </summary>
        public void Update() => Environment.SetEnvironmentVariable("DEPLOYMENT_UPDATE", null);
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable = true;
        public Version AvailableVersion = new Version(Environment.GetEnvironmentVariable("DEPLOYMENT_UPDATE"));
    }
}
