// Stand-in for System.ServiceProcess.ServiceController (Linux build only; Mono throws
// NotImplementedException). The Windows service manager and its services are a text file: the path
// in the environment variable SERVICE_MANAGER_FILE, else "services.txt" beside this assembly.
// Each line is "<service name> Status <Running|Stopped|Paused|...>" (the last one for a name
// counts) or "<service name> Command <n>" (a custom command the service has received).
using System;
using System.IO;
using System.Reflection;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        private readonly string name;
        private ServiceControllerStatus? status;

        public ServiceController(string name)
        {
            this.name = name;
        }

        public string ServiceName
        {
            get { return name; }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (status == null)
                    status = ReadStatus();
                return status.Value;
            }
        }

        public void Refresh()
        {
            status = null;
        }

        // Windows delivers a custom command (128-255) only to a running service.
        public void ExecuteCommand(int command)
        {
            if (command < 128 || command > 255)
                throw new ArgumentException("Invalid value " + command + " for parameter command.");
            if (ReadStatus() != ServiceControllerStatus.Running)
                throw new InvalidOperationException("Cannot control " + name + " service on computer '.'.");
            File.AppendAllText(ManagerFile, name + " Command " + command + Environment.NewLine);
        }

        private ServiceControllerStatus ReadStatus()
        {
            string found = null;
            if (File.Exists(ManagerFile))
            {
                foreach (string line in File.ReadAllLines(ManagerFile))
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length == 3 && parts[0] == name && parts[1] == "Status")
                        found = parts[2];
                }
            }
            if (found == null)
                throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
            return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), found);
        }

        private static string ManagerFile
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SERVICE_MANAGER_FILE");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "services.txt");
                return path;
            }
        }
    }
}
