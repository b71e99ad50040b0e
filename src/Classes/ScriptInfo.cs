using System;
using System.Collections.Generic;
using System.IO;

namespace DBManager.Classes
{
    /// <summary>
    /// A versioned script: a .sql file whose name, less .sql, is a dotted version such as 3.1.2.5.
    /// </summary>
    public class ScriptInfo
    {
        public Version Version { get; private set; }
        public string FilePath { get; private set; }

        /// <summary>
        /// null when version is not a dotted version.
        /// </summary>
        public static ScriptInfo Parse(string version, string filePath)
        {
            Version parsed;
            if (!Version.TryParse(version, out parsed))
                return null;
            return new ScriptInfo { Version = parsed, FilePath = filePath };
        }

        /// <summary>
        /// The folder's .sql files whose names are versions, in ascending version order.
        /// </summary>
        public static List<ScriptInfo> LoadFromFolder(string folder)
        {
            List<ScriptInfo> list = new List<ScriptInfo>();
            foreach (string file in Directory.GetFiles(folder, "*.sql"))
            {
                ScriptInfo info = Parse(Path.GetFileNameWithoutExtension(file), file);
                if (info != null)
                    list.Add(info);
            }
            list.Sort(Compare);
            return list;
        }

        /// <summary>
        /// Orders by version, numerically part by part; a missing version (null) comes before any other.
        /// </summary>
        public static int Compare(ScriptInfo a, ScriptInfo b)
        {
            if (a == null)
                return b == null ? 0 : -1;
            return b == null ? 1 : a.Version.CompareTo(b.Version);
        }
    }
}
