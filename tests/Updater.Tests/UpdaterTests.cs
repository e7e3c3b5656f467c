/*
 * Tests the updater's helpers: version ordering and format checks, the JSON round trip of the
 * online version list, directory copy and delete, JsonHelper storage with and without encryption,
 * escaping in the log payload, and configuration persistence. Tests that touch the disk work under
 * m_dir, a fresh temp directory for each test instance that Dispose removes through
 * FileHandler.Delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WPFLauncher.Code;
using WPFLauncher.Manager;
using WPFLauncher.Util;
using Xunit;

namespace Updater.Tests
{
    public class UpdaterTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "UpdaterTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            FileHandler.Delete(m_dir);
        }

        [Fact]
        public void ComVersionSortsPartByPartAsNumbers()
        {
            var list = new List<string> { "1.10.0", "1.2", "1.9.3", "0.9" };
            list.Sort(new ComVersion());
            // Parts compare as numbers, so 1.10.0 sorts after 1.9.3 because 10 > 9, where a string
            // sort would put it first.
            Assert.Equal(new[] { "0.9", "1.2", "1.9.3", "1.10.0" }, list);
            // A missing trailing part compares equal to 0.
            Assert.Equal(0, new ComVersion().Compare("1.2", "1.2.0"));
        }

        [Theory]
        [InlineData("1.2.3", true)]
        [InlineData("1.2.3.4", true)]
        [InlineData("1", false)]
        [InlineData("1..3", false)]
        [InlineData("1.2b.3", false)]
        public void CheckVersionFormat(string version, bool ok)
        {
            // Three or four digit-only parts pass; "1" has a single part, "1..3" an empty part,
            // "1.2b.3" a letter.
            Assert.Equal(ok, UpdateManager.CheckVersionFormat(version));
        }

        [Fact]
        public void VersionListRoundTrip()
        {
            // 线上的列表没有外层花括号; Install写出的文件再由安装副本读回
            string online = "\"1.0.0\":{\"Url\":\"http://127.0.0.1/p/a.7z\",\"Md5\":\"abc\"},\"1.0.1\":{\"Url\":\"http://127.0.0.1/p/b.7z\",\"Md5\":\"def\"}";
            var dict = JsonConvert.DeserializeObject<Dictionary<string, VersionInfo>>("{" + online + "}");
            // Serializing the dictionary and reading it back must keep each entry's Url and Md5.
            var back = JsonConvert.DeserializeObject<Dictionary<string, VersionInfo>>(JsonConvert.SerializeObject(dict));
            Assert.Equal("http://127.0.0.1/p/b.7z", back["1.0.1"].Url);
            Assert.Equal("abc", back["1.0.0"].Md5);
        }

        [Fact]
        public void CopyDirSkipsExistingUnlessOverwrite()
        {
            string src = Path.Combine(m_dir, "src"), dst = Path.Combine(m_dir, "dst");
            FileHandler.Write(Path.Combine(src, "sub", "a.txt"), "new");
            FileHandler.Write(Path.Combine(src, "b.txt"), "new");
            FileHandler.Write(Path.Combine(dst, "sub", "a.txt"), "old");

            // Without overwrite an existing file keeps its old text, while a missing one is
            // copied.
            Assert.True(FileHandler.CopyDir(src, dst));
            Assert.Equal("old", FileHandler.Read(Path.Combine(dst, "sub", "a.txt")));
            Assert.Equal("new", FileHandler.Read(Path.Combine(dst, "b.txt")));

            Assert.True(FileHandler.CopyDir(src, dst, true));
            Assert.Equal("new", FileHandler.Read(Path.Combine(dst, "sub", "a.txt")));

            // Deleting a folder that is already gone still returns true.
            Assert.True(FileHandler.Delete(dst));
            Assert.True(FileHandler.Delete(dst));
            // Reading a missing file gives null, not an exception.
            Assert.Null(FileHandler.Read(Path.Combine(dst, "b.txt")));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void JsonHelperRoundTrip(bool encrypt)
        {
            string file = Path.Combine(m_dir, "entity.conf");
            var helper = JsonHelper.Create<VersionInfo>(file, encrypt);
            Assert.True(helper.SetEntity(new VersionInfo { Url = "http://127.0.0.1/中文.7z", Md5 = "abc" }));

            string stored = FileHandler.Read(file);
            // Encrypted storage starts with the marker and hides the plain URL; plain storage
            // keeps it readable.
            Assert.Equal(encrypt, stored.StartsWith("!x19sign!"));
            Assert.Equal(!encrypt, stored.Contains("127.0.0.1"));
            Assert.Equal("http://127.0.0.1/中文.7z", helper.GetEntity<VersionInfo>(null).Url);

            // Corrupted content: a marker with an unreadable body, or broken JSON.
            FileHandler.Write(file, encrypt ? "!x19sign!AAAA" : "{bad");
            var dflt = new VersionInfo();
            // When parsing fails, the default passed in comes back as the same object.
            Assert.Same(dflt, helper.GetEntity(dflt));
        }

        [Fact]
        public void UpdateLogIsJsonWhateverTheValuesHold()
        {
            // The quote, backslashes and newline must be escaped for Data to parse as JSON.
            string path = "C:\\MC \"Launcher\"\n";
            var data = new LogRequestWithPubData(new LogPublicData { app_name = "Updater" }, new Dictionary<string, string> { { "path", path } }).Data;
            JObject json = JObject.Parse(data);
            Assert.Equal(path, (string)json["path"]);
            Assert.Equal("Updater", (string)json["app_name"]);
        }

        [Fact]
        public void UpdateConfigIsSavedWhenSet()
        {
            string file = Path.Combine(m_dir, "update.conf");
            Configuration.Create<UpdateConfig>(file).NeedDisplayUpdate = true;
            // A fresh instance reading the same file sees the value, so the setter writes it to
            // disk.
            Assert.True(Configuration.Create<UpdateConfig>(file).NeedDisplayUpdate);
        }
    }
}
