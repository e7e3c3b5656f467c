/*
 * Describes one patch package by its URL and MD5, and orders version strings numerically, segment
 * by segment.
 */
using System;
using System.Collections.Generic;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 版本列表中一个版本的补丁包
    /// </summary>
    public class VersionInfo
    {
        public string Url { get; set; }
        public string Md5 { get; set; }
    }

    /// <summary>
    /// 按点分的数字逐段比较版本号, 缺的段当作0: 1.10.0 大于 1.9.3, 1.2 等于 1.2.0
    /// </summary>
    public class ComVersion : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            string[] xArr = x.Split('.');
            string[] yArr = y.Split('.');
            for (int i = 0; i < Math.Max(xArr.Length, yArr.Length); i++)
            {
                // Segments must be numeric, because long.Parse throws on text such as "1a".
                // Example: "2" against "2.0.1" compares 0 with 1 at the third segment and gives a
                // negative result.
                long xNum = i < xArr.Length ? long.Parse(xArr[i]) : 0;
                long yNum = i < yArr.Length ? long.Parse(yArr[i]) : 0;
                if (xNum != yNum)
                {
                    return xNum.CompareTo(yNum);
                }
            }
            return 0;
        }
    }
}
