/*
 * Gives each instance a new folder under the temporary path, named with a GUID, holding copies of
 * electrical.xml and building.cxl taken from the test output folder; Dispose deletes the folder
 * with everything in it.
 */
using System;
using System.IO;

namespace DorleRa.Tests
{
    /// <summary>
    /// Copies of the sample database and building file in a temporary folder of their own.
    /// </summary>
    public sealed class SampleFiles : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DorleRa-" + Guid.NewGuid().ToString("N"));

        public SampleFiles()
        {
            Directory.CreateDirectory(_folder);
            DatabasePath = Copy("electrical.xml");
            CxlPath = Copy("building.cxl");
        }

        public string DatabasePath { get; }
        public string CxlPath { get; }

        private string Copy(string name)
        {
            string copy = Path.Combine(_folder, name);
            // File.Copy throws if the target exists; a fresh folder rules that out.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), copy);
            return copy;
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }
    }
}
