/*
 * Extracts an archive with the 7-Zip binary shipped in ext\7z next to the exe, waiting for it to
 * exit.
 */
using System;
using WPFLauncher.Manager;

namespace WPFLauncher.Util
{
    public static class Shell
    {
        /// <summary>
        /// 用exe旁的ext\7z解压. 0成功, -1启动失败, 其余为7-Zip的退出码
        /// </summary>
        public static int Unzip(string archive, string destDir)
        {
            string sevenZip = AppDomain.CurrentDomain.BaseDirectory + "ext\\7z\\7z.exe";
            // A trailing backslash is trimmed because "C:\out\" inside quotes would escape the
            // closing quote; -y answers yes to every prompt.
            string args = string.Format("x \"{0}\" -o\"{1}\" -y", archive, destDir.TrimEnd('\\'));
            return Executer.RunAndWait(sevenZip, args, ProcessType.SevenZip);
        }
    }
}
