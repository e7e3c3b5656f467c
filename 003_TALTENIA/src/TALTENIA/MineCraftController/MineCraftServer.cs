using System;
using System.Diagnostics;
using System.IO;

namespace TALTENIA.MineCraftController
{
    public delegate void OutputEventHandler(OutputEventArgs e);

    public class OutputEventArgs : EventArgs
    {
        public string Output { get; private set; }

        public OutputEventArgs(string AOutput)
        {
            Output = AOutput;
        }
    }

    /// <summary>
    /// Runs the server jar as a java process, passes its output on line by line and feeds it
    /// console commands.
    /// </summary>
    public class MineCraftServer
    {
        private Process ServerProcess = null;

        public event OutputEventHandler OnOutputReceived;

        public bool ServerRunning
        {
            get { return ServerProcess != null && !ServerProcess.HasExited; }
        }

        /// <summary>
        /// Starts "java -Xmx(ram)M -jar (jar) nogui" in the folder, the memory read from
        /// data\ram.ini under the current directory. False when a server already runs or the
        /// folder holds no server jar.
        /// </summary>
        public bool Launch(string AFolder)
        {
            if (ServerRunning)
            {
                return false;
            }
            string Jarfile = GetJarFileName(AFolder);
            if (Jarfile == null)
            {
                return false;
            }
            string Ram;
            using (StreamReader sr = new StreamReader(Path.Combine("data", "ram.ini")))
            {
                Ram = sr.ReadLine().Trim();
            }

            ProcessStartInfo Info = new ProcessStartInfo("java", "-Xmx" + Ram + "M -jar \"" + Jarfile + "\" nogui");
            Info.WorkingDirectory = AFolder;
            Info.UseShellExecute = false;
            Info.CreateNoWindow = true;
            Info.RedirectStandardInput = true;
            Info.RedirectStandardOutput = true;
            Info.RedirectStandardError = true;

            ServerProcess = new Process();
            ServerProcess.StartInfo = Info;
            ServerProcess.OutputDataReceived += Process_DataReceived;
            ServerProcess.ErrorDataReceived += Process_DataReceived;
            ServerProcess.Start();
            ServerProcess.BeginOutputReadLine();
            ServerProcess.BeginErrorReadLine();
            return true;
        }

        public bool SendCommand(string ACommand)
        {
            if (!ServerRunning)
            {
                return false;
            }
            try
            {
                ServerProcess.StandardInput.WriteLine(ACommand);
                ServerProcess.StandardInput.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends "stop" and waits up to a minute for the server to end. True when no server runs
        /// afterwards, also when none was running.
        /// </summary>
        public bool Stop()
        {
            if (!ServerRunning)
            {
                return true;
            }
            SendCommand("stop");
            // The timed wait only: the untimed one also waits for the last output lines, which the
            // form hands to its own thread, so called from that thread it would never return.
            ServerProcess.WaitForExit(60000);
            return !ServerRunning;
        }

        /// <summary>
        /// craftbukkit.jar is preferred over minecraft_server.jar; null when the folder holds
        /// neither.
        /// </summary>
        public static string GetJarFileName(string AFolder)
        {
            if (File.Exists(Path.Combine(AFolder, "craftbukkit.jar")))
            {
                return "craftbukkit.jar";
            }
            if (File.Exists(Path.Combine(AFolder, "minecraft_server.jar")))
            {
                return "minecraft_server.jar";
            }
            return null;
        }

        public static bool ContainsServerJarFile(string AFolder)
        {
            return GetJarFileName(AFolder) != null;
        }

        private void Process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null && OnOutputReceived != null)
            {
                OnOutputReceived(new OutputEventArgs(e.Data));
            }
        }
    }
}
