using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using ObriRa.Service;

namespace ObriRa.Service.Tests
{
    /// <summary>
    /// Composes the services over their assembly, as the program's shell does, in a working
    /// directory of the test's own so that each test starts with no Config.ini.
    /// </summary>
    public static class ServiceHost
    {
        public static string NewWorkingDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obrira-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        public static CompositionContainer Compose()
        {
            return new CompositionContainer(new AssemblyCatalog(typeof(SDKService).Assembly));
        }
    }
}
