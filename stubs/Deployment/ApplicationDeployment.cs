// Stand-in: NOT Microsoft's System.Deployment (Mono's copy holds no types). The ClickOnce members ICM reads;
// an add-in run here is never network deployed, so callers take their local-folder branch.
namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed => false;

        /// <summary>As in ClickOnce: only a network-deployed application has a current deployment.</summary>
        public static ApplicationDeployment CurrentDeployment
            => throw new InvalidDeploymentException("Application identity is not set.");

        public string DataDirectory => null;
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}
