/*
 * Starts the WinForms application: builds the Autofac container, resolves the builder for the
 * remote execution service, and runs MainForm with the command-line arguments and that service.
 */
using Autofac;
using evtalio.RemoteExecutionService;
using System;
using System.Windows.Forms;

namespace evtalio
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The scope is disposed when the main form closes and Application.Run returns.
            using (var lifetimeScope = ContainerConfig.Configure().BeginLifetimeScope())
            {
                var remoteExecutionService = lifetimeScope.Resolve<IRemoteExecutionServiceBuilder>().Build();
                Application.Run(new MainForm(args, remoteExecutionService));
            }
        }
    }
}
