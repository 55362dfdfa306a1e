// Stand-in for the outside ServiceInstallerEx library, which no registry serves: a
// ServiceInstaller that keeps the service's failure actions and the time after which their
// count resets, and starts the service after install when StartOnInstall is set. Windows'
// service manager, which would apply the failure actions, is the host and is not here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;

namespace InstallService
{
    public enum RecoverAction
    {
        RestartService = 1
    }

    public class FailureAction
    {
        public RecoverAction Type;
        public int Delay;

        public FailureAction(RecoverAction type, int delay)
        {
            Type = type;
            Delay = delay;
        }
    }

    public class ServiceInstallerEx : ServiceInstaller
    {
        public List<FailureAction> FailureActions = new List<FailureAction>();
        public int FailCountResetTime;
        public bool StartOnInstall;

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            if (StartOnInstall)
            {
                try
                {
                    new ServiceController(ServiceName).Start();
                }
                catch (Exception ex)
                {
                    Context.LogMessage(string.Format("Cannot start {0}: {1}", ServiceName, ex.Message));
                }
            }
        }
    }
}
