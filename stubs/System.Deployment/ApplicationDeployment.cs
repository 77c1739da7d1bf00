// Stand-in for the framework's System.Deployment (ClickOnce), which Mono lacks.
// It answers as a program that was not installed by ClickOnce.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        ApplicationDeployment() { }

        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidDeploymentException("Application identity is not set.");

        public Uri ActivationUri => null;
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}
