/*
 * Launches an msiexec uninstall of one fixed product code, only on OS version strings containing
 * "NT 5".
 */
using System;
using System.Diagnostics;

namespace uninst {
    class Program {
        static void Main(string[] args) {
            // The match must come after index 0, so a string beginning with "NT 5" would not
            // qualify.
            if (Environment.OSVersion.ToString().IndexOf("NT 5") > 0) {
                // Main does not wait for msiexec, so the program exits while the removal may still
                // be running.
                Process.Start("msiexec", @"/X{E6C28EFA-5978-4DDB-93C8-1BB3ADF6573D}");
            }
        }
    }
}
