using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace ZalbeVik.Tests
{
    /// <summary>
    /// The tests' own folder for Mono's certificate stores (XDG_CONFIG_HOME), registry (MONO_REGISTRY_PATH)
    /// and user settings (XDG_DATA_HOME), so that the user's own are not touched; and the certificates
    /// that make-certs.sh puts into those stores, made once a run.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "zalbevik-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly X509Certificate2 User, NbruUser, Other, Recipient, Ca;

        static TestEnvironment()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            ProcessStartInfo start = new ProcessStartInfo("bash", "make-certs.sh \"" + Folder + "\"");
            start.UseShellExecute = false;
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (Process script = Process.Start(start))
            {
                script.WaitForExit();
                if (script.ExitCode != 0) throw new InvalidOperationException("make-certs.sh failed");
            }
            User = FromStore(StoreName.My, "Идентификатор: 12345");
            NbruUser = FromStore(StoreName.My, "ID: 777");
            Other = FromStore(StoreName.My, "Other User");
            Recipient = FromStore(StoreName.AddressBook, "Recipient User");
            Ca = FromStore(StoreName.Root, "ZalbeVik Test CA");
        }

        /// <summary>Sets the environment up, where a test touches the registry or the settings first.</summary>
        public static void Prepare() { }

        private static X509Certificate2 FromStore(StoreName name, string subject)
        {
            X509Store store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try { return store.Certificates.Find(X509FindType.FindBySubjectName, subject, false)[0]; }
            catch (ArgumentOutOfRangeException) { throw new InvalidOperationException(subject + " is not in " + name); }
            finally { store.Close(); }
        }
    }
}
