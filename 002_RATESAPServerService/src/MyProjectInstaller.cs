/*
 * Registers a Windows service for installation tools, which find this installer through
 * RunInstaller(true); the constructor sets it to run as LocalSystem and start automatically at
 * boot.
 */
using System.Windows.Forms;

[System.ComponentModel.RunInstaller(true)] public class MyProjectInstaller : System.Configuration.Install.Installer
{
    private System.ServiceProcess.ServiceInstaller serviceInstaller;
    private System.ServiceProcess.ServiceProcessInstaller processInstaller;

    public MyProjectInstaller()
    {
        this.processInstaller = new System.ServiceProcess.ServiceProcessInstaller();
        this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
        this.processInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
        this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
        // The service name comes from the service class's constant, so the installed name and that
        // constant stay in step.
        this.serviceInstaller.ServiceName = RATES_AP_Server_Service.RATES_APS_Service.SVC_NAME;
        this.Installers.Add(this.serviceInstaller);
        this.Installers.Add(this.processInstaller);
    }
}
