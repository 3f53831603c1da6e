using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace ZalbeVik.Tests
{
    /// <summary>
    /// The certificates that make-certs.sh puts into Mono's stores, made once a run in a store folder
    /// of the run's own (XDG_CONFIG_HOME), so that the user's own stores are not touched.
    /// </summary>
    public static class TestCertificates
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "zalbevik-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly X509Certificate2 User, Other, Recipient, Ca;

        static TestCertificates()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            ProcessStartInfo start = new ProcessStartInfo("bash", "make-certs.sh \"" + Folder + "\"");
            start.UseShellExecute = false;
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (Process script = Process.Start(start))
            {
                script.WaitForExit();
                if (script.ExitCode != 0) throw new InvalidOperationException("make-certs.sh failed");
            }
            User = FromStore(StoreName.My, "Идентификатор: 12345");
            Other = FromStore(StoreName.My, "Other User");
            Recipient = FromStore(StoreName.AddressBook, "Recipient User");
            Ca = FromStore(StoreName.Root, "ZalbeVik Test CA");
        }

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
