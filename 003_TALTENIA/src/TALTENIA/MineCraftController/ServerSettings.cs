/*
 * Reads a server folder's server.properties into a key/value dictionary, and its white-list,
 * banned-players and ops text files into lists of lines. Callers edit these through Add, Remove,
 * the two indexers, or the collection properties, which return the live objects. Save or SaveAs
 * rebuilds each file's text from them and writes it back. Only server.properties is required by
 * Load. A list file that was absent leaves its list and FileInfo null, so later edits to that list
 * throw, and SaveAs returns false. The constructor turns a failed Load into a FileLoadException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace TALTENIA.MineCraftController
{
    public class ServerSettings
    {
        /// <summary>
        /// Set true by a successful Load or SaveAs, and false by a failed Load; a failed SaveAs
        /// leaves it as it was.
        /// </summary>
        public bool Loaded { get { return loaded; } }

        public Dictionary<string, string> Settings { get { return SettingsData; } }
        public List<string> BlackList { get { return BlackListData; } }
        public List<string> WhiteList { get { return WhiteListData; } }
        public List<string> Ops { get { return OpsData; } }

        public enum SettingsFile
        {
            WhiteList,
            BlackList,
            Ops
        }

        private bool loaded = false;

        /// <summary>
        /// Load stores this before reading anything, so the parameterless Load and Save reuse it
        /// even after a failed load.
        /// </summary>
        private string ServerFolderAddress = "";
        private FileInfo SettingsFileInfo = null;
        private FileInfo WhiteListFileInfo = null;
        private FileInfo BlackListFileInfo = null;
        private FileInfo OpsFileInfo = null;

        private string SettingsDataString = "";
        private string BlackListDataString = "";
        private string WhiteListDataString = "";
        private string OpsDataString = "";

        private Dictionary<string, string> SettingsData = null;
        private List<string> BlackListData = null;
        private List<string> WhiteListData = null;
        private List<string> OpsData = null;

        public ServerSettings(string AServerFolderAddress)
        {
            if (!Load(AServerFolderAddress))
            {
                throw new FileLoadException("Could not load server settings files!");
            }
        }

        public bool Load()
        {
            return Load(ServerFolderAddress);
        }
        /// <summary>
        /// On failure, fields assigned before the exception keep their new values. For example,
        /// settings parsed from server.properties stay even if a list file fails to read.
        /// </summary>
        public bool Load(string AServerFolderAddress)
        {
            bool result = false;

            string SettingsFileAddress, WhiteListFileAddress, BlackListFileAddress, OpsFileAddress;
            try
            {
                ServerFolderAddress = AServerFolderAddress;

                SettingsFileAddress = Path.Combine(ServerFolderAddress, "server.properties");
                if (File.Exists(SettingsFileAddress))
                {
                    SettingsFileInfo = new FileInfo(SettingsFileAddress);
                    SettingsDataString = File.ReadAllText(SettingsFileInfo.FullName);
                    // Splitting on both '\r' and '\n' with empty entries removed handles CRLF and
                    // LF files and drops blank lines. A comment line is keyed by its whole text
                    // with an empty value, so it survives a save. A line of only spaces, or two
                    // lines with the same key, throws here, and Load returns false. The value is
                    // all after the first '=', so a value may hold '=' itself.
                    SettingsData = SettingsDataString.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToDictionary(x => { if (x.Trim()[0] == '#') { return x; } else { return x.Split('=').First().Trim(); } }, x => 
                        { 
                            // A line with no '=' keeps its trimmed text as the key and an empty
                            // value, so "foo" is saved back as "foo=". Spaces around keys and
                            // values are trimmed, so " pvp = true " becomes key "pvp", value
                            // "true", saved as "pvp=true".
                            string[] split = x.Split(new[] { '=' }, 2);
                            if (split[0].Trim()[0] != '#' && split.Length >= 2)
                                return split[1].Trim().Replace("\r", "").Replace("\n", "");
                            else
                                return "";
                        });

                }
                else
                {
                    throw new FileLoadException("Could not find main, required settings file!");
                }

                WhiteListFileAddress = Path.Combine(ServerFolderAddress, "white-list.txt");
                if (File.Exists(WhiteListFileAddress))
                {
                    WhiteListFileInfo = new FileInfo(WhiteListFileAddress);
                    WhiteListDataString = File.ReadAllText(WhiteListFileInfo.FullName);
                    // One entry per non-blank line; lines are not trimmed, and duplicates are
                    // kept.
                    WhiteListData = WhiteListDataString.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
                }

                BlackListFileAddress = Path.Combine(ServerFolderAddress, "banned-players.txt");
                if (File.Exists(BlackListFileAddress))
                {
                    BlackListFileInfo = new FileInfo(BlackListFileAddress);
                    BlackListDataString = File.ReadAllText(BlackListFileInfo.FullName);
                    BlackListData = BlackListDataString.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
                }

                OpsFileAddress = Path.Combine(ServerFolderAddress, "ops.txt");
                if (File.Exists(OpsFileAddress))
                {
                    OpsFileInfo = new FileInfo(OpsFileAddress);
                    OpsDataString = File.ReadAllText(OpsFileInfo.FullName);
                    OpsData = OpsDataString.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                result = loaded = true;
            }
            catch
            {
                loaded = false;
            }

            return result;
        }

        public bool Save()
        {
            return SaveAs(ServerFolderAddress);
        }
        /// <summary>
        /// Writes into FolderAddress under the file names found at load, in the order settings,
        /// banned, white-list, ops. Files written before an exception stay written, and the result
        /// is false. ServerFolderAddress is not changed, so Save still targets the loaded folder.
        /// </summary>
        public bool SaveAs(string FolderAddress)
        {
            bool result = false;

            try
            {
                SaveDataToStrings();
                File.WriteAllText(Path.Combine(FolderAddress, SettingsFileInfo.Name), SettingsDataString);
                File.WriteAllText(Path.Combine(FolderAddress, BlackListFileInfo.Name), BlackListDataString);
                File.WriteAllText(Path.Combine(FolderAddress, WhiteListFileInfo.Name), WhiteListDataString);
                File.WriteAllText(Path.Combine(FolderAddress, OpsFileInfo.Name), OpsDataString);
                result = loaded = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Goes through the indexer, so a null value removes the key instead of adding it.
        /// </summary>
        public void Add(string key, string value)
        {
            this[key] = value;
        }
        /// <summary>
        /// Adds only names not already present; List.Contains compares case-sensitively, so "Steve"
        /// and "steve" can both be stored. Values outside the enum reach the default branch and
        /// throw.
        /// </summary>
        public void Add(SettingsFile File, string value)
        {
            switch (File)
            {
                case SettingsFile.WhiteList:
                    if (!WhiteListData.Contains(value))
                    {
                        WhiteListData.Add(value);
                    }
                    break;
                case SettingsFile.BlackList:
                    if (!BlackListData.Contains(value))
                    {
                        BlackListData.Add(value);
                    }
                    break;
                case SettingsFile.Ops:
                    if (!OpsData.Contains(value))
                    {
                        OpsData.Add(value);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("File");
            }
        }

        /// <summary>
        /// A missing key is a no-op.
        /// </summary>
        public void Remove(string key)
        {
            if (SettingsData.ContainsKey(key))
            {
                SettingsData.Remove(key);
            }
        }
        /// <summary>
        /// List.Remove drops only the first match, so a name that Load read twice leaves one copy
        /// behind.
        /// </summary>
        public void Remove(SettingsFile File, string value)
        {
            switch (File)
            {
                case SettingsFile.WhiteList:
                    if (WhiteListData.Contains(value))
                    {
                        WhiteListData.Remove(value);
                    }
                    break;
                case SettingsFile.BlackList:
                    if (BlackListData.Contains(value))
                    {
                        BlackListData.Remove(value);
                    }
                    break;
                case SettingsFile.Ops:
                    if (OpsData.Contains(value))
                    {
                        OpsData.Remove(value);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("File");
            }
        }

        /// <summary>
        /// Entries whose key starts with '#' after trimming are written alone, and all others as
        /// "key=value". Every entry ends with Environment.NewLine, so the rewritten files use the
        /// platform line ending. An empty or all-space key makes Trim()[0] throw, and SaveAs then
        /// returns false.
        /// </summary>
        private void SaveDataToStrings()
        {
            SettingsDataString = "";
            foreach (KeyValuePair<string, string> Item in SettingsData)
            {
                if (Item.Key.Trim()[0] == '#')
                {
                    SettingsDataString += Item.Key + Environment.NewLine;
                }
                else
                {
                    SettingsDataString += Item.Key + "=" + Item.Value + Environment.NewLine;
                }
            }

            BlackListDataString = "";
            BlackListData.ForEach(AName =>
            {
                BlackListDataString += AName + Environment.NewLine;
            });

            WhiteListDataString = "";
            WhiteListData.ForEach(AName =>
            {
                WhiteListDataString += AName + Environment.NewLine;
            });
            OpsDataString = "";
            OpsData.ForEach(AName =>
            {
                OpsDataString += AName + Environment.NewLine;
            });
        }

        /// <summary>
        /// Get returns null for a missing key, so null means absent. Set with null removes the key;
        /// any other value adds or replaces it.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (SettingsData.ContainsKey(key))
                {
                    return SettingsData[key];
                }
                else
                    return null;
            }
            set
            {
                if (value == null)
                {
                    Remove(key);
                }
                else
                {
                    if (!SettingsData.ContainsKey(key))
                    {
                        SettingsData.Add(key, value);
                    }
                    else
                    {
                        SettingsData[key] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Indexes the chosen list directly. An index outside the list throws from List, and set
        /// replaces an entry without the duplicate check that Add makes.
        /// </summary>
        public string this[SettingsFile File, int index]
        {
            get
            {
                switch (File)
                {
                    case SettingsFile.WhiteList:
                        return WhiteListData[index];
                    case SettingsFile.BlackList:
                        return BlackListData[index];
                    case SettingsFile.Ops:
                        return OpsData[index];
                    default:
                        throw new ArgumentOutOfRangeException("File");
                }
            }
            set
            {
                switch (File)
                {
                    case SettingsFile.WhiteList:
                        WhiteListData[index] = value;
                        break;
                    case SettingsFile.BlackList:
                        BlackListData[index] = value;
                        break;
                    case SettingsFile.Ops:
                        OpsData[index] = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("File");
                }
            }
        }
    }
}
