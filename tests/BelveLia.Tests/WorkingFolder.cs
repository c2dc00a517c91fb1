using Newtonsoft.Json;
using System;
using System.IO;

namespace BelveLia.Tests
{
    /// <summary>
    /// A working folder of the test's own with its config/, where the program reads and writes its
    /// files.
    /// </summary>
    public class WorkingFolder : IDisposable
    {
        /// <summary>
        /// A fresh GUID gives each instance its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "belvelia-" + Guid.NewGuid().ToString("N"));
        private readonly string _previousFolder = Environment.CurrentDirectory;

        public WorkingFolder()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "config"));
            // Process-wide: every thread sees this until Dispose.
            Environment.CurrentDirectory = _folder;
        }

        public virtual void Dispose()
        {
            // Leave the folder before deleting it; a process's current directory may not be
            // removable.
            Environment.CurrentDirectory = _previousFolder;
            Directory.Delete(_folder, true);
        }

        public string ConfigFile(string name) => Path.Combine(_folder, "config", name);

        public void Save(string name, object value) => File.WriteAllText(ConfigFile(name), JsonConvert.SerializeObject(value));

        public T Read<T>(string name) => JsonConvert.DeserializeObject<T>(File.ReadAllText(ConfigFile(name)));
    }
}
