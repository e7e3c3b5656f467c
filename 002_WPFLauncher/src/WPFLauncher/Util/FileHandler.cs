/*
 * File and folder helpers, most of which catch exceptions, log them and return false; Read returns
 * null without logging. CreateDir, the path helpers and SetWorkDir have no catch and pass
 * exceptions on. The copy and write methods create missing parent folders first, so callers need
 * not prepare the destination.
 */
using System;
using System.IO;
using System.Text;

namespace WPFLauncher.Util
{
    /// <summary>
    /// 文件操作; 失败时记日志并返回false或null, 不抛异常
    /// </summary>
    public static class FileHandler
    {
        /// <summary>
        /// 复制整个文件夹; 不覆盖时已存在的文件跳过
        /// </summary>
        public static bool CopyDir(string src, string dst, bool overwrite = false)
        {
            try
            {
                CreateDir(dst);
                // Files at this level are copied first, then each subfolder recursively; the first
                // failure returns false and leaves what was already copied in place.
                foreach (string file in Directory.GetFiles(src))
                {
                    if (!CopyFile(file, Path.Combine(dst, Path.GetFileName(file)), overwrite))
                    {
                        return false;
                    }
                }
                foreach (string dir in Directory.GetDirectories(src))
                {
                    if (!CopyDir(dir, Path.Combine(dst, Path.GetFileName(dir)), overwrite))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "CopyDir " + src + " " + dst);
                return false;
            }
        }

        /// <summary>
        /// 不覆盖时目标已存在则跳过, 也算成功
        /// </summary>
        public static bool CopyFile(string src, string dst, bool overwrite = false)
        {
            try
            {
                // An existing target with overwrite off counts as success, so rerunning CopyDir
                // skips files it already copied.
                if (File.Exists(dst) && !overwrite)
                {
                    return true;
                }
                CreateDir(GetFileDir(dst));
                // Overwrite is passed as true because the case of an existing file to keep was
                // handled above.
                File.Copy(src, dst, true);
                return true;
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "CopyFile " + src + " " + dst);
                return false;
            }
        }

        public static void CreateDir(string path)
        {
            // A bare file name has an empty folder part and a root path has a null one; both are
            // skipped here.
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// 删除文件或文件夹; 不存在也算成功
        /// </summary>
        public static bool Delete(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    // Directories are removed together with all their contents.
                    Directory.Delete(path, true);
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "Delete " + path);
                return false;
            }
        }

        public static string GetFileDir(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public static string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public static bool IsDir(string path)
        {
            return Directory.Exists(path);
        }

        public static bool IsFile(string path)
        {
            return File.Exists(path);
        }

        public static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path, Encoding.UTF8);
            }
            catch (Exception)
            {
                // Missing files and read errors both give null, with nothing logged.
                return null;
            }
        }

        public static bool Write(string path, string content)
        {
            try
            {
                CreateDir(GetFileDir(path));
                File.WriteAllText(path, content, Encoding.UTF8);
                return true;
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "Write " + path);
                return false;
            }
        }

        /// <summary>
        /// 当前工作目录, 末尾不带分隔符
        /// </summary>
        public static string GetWorkDir()
        {
            // Trailing separators are trimmed, so at a drive root "C:\" becomes "C:".
            return Directory.GetCurrentDirectory().TrimEnd('\\', '/');
        }

        public static void SetWorkDir(string path)
        {
            // Changes the working directory for the whole process; relative paths used anywhere
            // afterwards resolve against it.
            Directory.SetCurrentDirectory(path);
        }
    }
}
