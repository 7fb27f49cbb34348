// Stand-in for the Windows service control manager, for use off Windows.
// Each installed service is a file in the current folder, named after the service
// and holding its status (Stopped or Running); changes take effect at once.
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        public ServiceControllerStatus Status
        {
            get { return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(ServiceName).Trim()); }
        }

        public static ServiceController[] GetServices()
        {
            return Directory.GetFiles(".").Select(x => new ServiceController(Path.GetFileName(x))).ToArray();
        }

        public void Start()
        {
            File.WriteAllText(ServiceName, "Running");
        }

        public void Stop()
        {
            File.WriteAllText(ServiceName, "Stopped");
        }

        /// <summary>
        /// Ignores the timeout and throws at once; the real class waits until it expires.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
            {
                throw new TimeoutException();
            }
        }
    }
}
