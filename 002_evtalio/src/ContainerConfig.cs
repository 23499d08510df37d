/*
 * Builds the Autofac container that maps six service interfaces to concrete types: remote
 * execution, HTCondor configuration and running, settings, and message boxes.
 */
using Autofac;
using evtalio.HTCondorService;
using evtalio.RemoteExecutionService;

namespace evtalio
{
    public static class ContainerConfig
    {
        public static IContainer Configure()
        {
            var builder = new ContainerBuilder();

            builder.RegisterType<RemoteExecutionServiceBuilder>().As<IRemoteExecutionServiceBuilder>();
            builder.RegisterType<HTCondorRemoteExecutionService>().As<IRemoteExecutionService>();
            builder.RegisterType<HTCondorConfiguration>().As<IHTCondorConfiguration>();
            builder.RegisterType<RemoteExecutionSettings>().As<IRemoteExecutionSettings>();
            builder.RegisterType<HTCondorRunner>().As<IHTCondorRunner>();
            builder.RegisterType<HTMessageBox>().As<IMessageBox>();

            // No lifetime is set, so Autofac creates a new instance on each resolve.
            return builder.Build();
        }
    }
}
