using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxvoRa.Tests
{
    public class ProgramTests
    {
        [Theory]
        [InlineData("Stopped", "start", "New Garrotro-Server status:Running", "Running")]
        [InlineData("Running", "START", "Garrotro-Server already running!", "Running")]
        [InlineData("Running", "stop", "New Garrotro-Server status:Stopped", "Stopped")]
        [InlineData("Stopped", "stop", "Garrotro-Server already stopped!", "Stopped")]
        [InlineData("Stopped", null, "New Garrotro-Server status:Running", "Running")]
        [InlineData("Running", null, "New Garrotro-Server status:Stopped", "Stopped")]
        [InlineData(null, "start", "error: Garrotro-Server not installed!", null)]
        public void RunsJob(string before, string arg, string line, string after)
        {
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            if (before != null)
            {
                // A null before leaves no file, meaning the service is not installed.
                File.WriteAllText("GarrotroServer", before);
            }

            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Closing the first open form whenever the application idles lets ExecuteAssembly
            // return.
            Application.Idle += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    Application.OpenForms[0].Close();
                }
            };
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxvoRa.exe"), arg == null ? new string[0] : new[] { arg });

            // The program must print exactly one line.
            Assert.Equal(line + Environment.NewLine, output.ToString());
            Assert.Equal(after, File.Exists("GarrotroServer") ? File.ReadAllText("GarrotroServer") : null);
        }
    }
}
