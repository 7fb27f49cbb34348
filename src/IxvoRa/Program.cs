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
            ServiceController s = new ServiceController("GarrotroServer");

            // If service not found, quit:
            if (s == null || !ServiceController.GetServices().Any(x => string.Equals(x.ServiceName, s.ServiceName, StringComparison.OrdinalIgnoreCase)))
            {
                Console.WriteLine("error: Garrotro-Server not installed!");
                return;
            }

            bool start = (s.Status != ServiceControllerStatus.Running);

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
                if (s.Status == ServiceControllerStatus.Running)
                {
                    Console.WriteLine("Garrotro-Server already running!");
                    MessageBox.Show("Garrotro-Server already running!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                s.Start();
                s.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMilliseconds(10000));
                Console.WriteLine("New Garrotro-Server status:" + s.Status.ToString());
                MessageBox.Show("New Garrotro-Server status: " + s.Status.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // If already stopped, quit:
                if (s.Status == ServiceControllerStatus.Stopped)
                {
                    Console.WriteLine("Garrotro-Server already stopped!");
                    MessageBox.Show("Garrotro-Server already stopped!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                s.Stop();
                s.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(10000));
                Console.WriteLine("New Garrotro-Server status:" + s.Status.ToString());
                MessageBox.Show("New Garrotro-Server status: " + s.Status.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
