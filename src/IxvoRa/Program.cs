/*
 * Starts or stops a named Windows service, toggling by default or forcing the direction with
 * "start" or "stop" as the first argument, matched case-insensitively. It first confirms the
 * service is installed, and does nothing if the service is already in the target state. Otherwise
 * it waits up to ten seconds for that state and reports the new status on the console and in a
 * message box.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace IxvoRa
{
    class Program
    {
        static void Main(string[] args)
        {
            // Create new ServiceController instance
            ServiceController service = new ServiceController("GarrotroServer");

            // If service not found, quit:
            if (service == null || !ServiceController.GetServices().Any(x => string.Equals(x.ServiceName, service.ServiceName, StringComparison.OrdinalIgnoreCase)))
            {
                // Installed services are searched by name, ignoring case, because creating the
                // controller does not itself check that the service exists.
                Console.WriteLine("error: Garrotro-Server not installed!");
                return;
            }

            // Toggle default: any status other than Running, such as Stopped or Paused, chooses
            // start.
            bool start = (service.Status != ServiceControllerStatus.Running);

            // Only the first argument is read; any other value keeps the toggle.
            if (args.Length >= 1 && args[0].ToLower() == "stop")
            {
                start = false;
            }

            if (args.Length >= 1 && args[0].ToLower() == "start")
            {
                start = true;
            }

            if (start)
            {
                // If already running, quit:
                if (service.Status == ServiceControllerStatus.Running)
                {
                    Console.WriteLine("Garrotro-Server already running!");
                    MessageBox.Show("Garrotro-Server already running!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                service.Start();
                // WaitForStatus throws TimeoutException if Running isn't reached within 10000 ms,
                // so the report below is skipped then.
                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMilliseconds(10000));
                Console.WriteLine("New Garrotro-Server status:" + service.Status.ToString());
                MessageBox.Show("New Garrotro-Server status: " + service.Status.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // If already stopped, quit:
                if (service.Status == ServiceControllerStatus.Stopped)
                {
                    Console.WriteLine("Garrotro-Server already stopped!");
                    MessageBox.Show("Garrotro-Server already stopped!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                service.Stop();
                // As with starting, a timeout throws before the status is reported.
                service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(10000));
                Console.WriteLine("New Garrotro-Server status:" + service.Status.ToString());
                MessageBox.Show("New Garrotro-Server status: " + service.Status.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
