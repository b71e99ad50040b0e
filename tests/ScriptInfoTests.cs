/*
 * Checks how ScriptInfo reads versions from names and orders them: components compare as numbers,
 * a null script sorts first, and LoadFromFolder keeps only .sql files with a version name, sorted.
 */
using System;
using System.IO;
using System.Linq;
using DBManager.Classes;
using Xunit;

namespace DBManager.Tests
{
    public class ScriptInfoTests
    {
        [Fact]
        public void Versions_compare_numerically_and_a_missing_version_comes_first()
        {
            Assert.Null(ScriptInfo.Parse("notas", "notas.sql"));
            // Neither a plain word nor a lone dot parses as a version.
            Assert.Null(ScriptInfo.Parse(".", ""));
            ScriptInfo nine = ScriptInfo.Parse("3.1.2.9", "a.sql"), ten = ScriptInfo.Parse("3.1.2.10", "b.sql");
            Assert.True(ScriptInfo.Compare(ten, nine) > 0);
            Assert.True(ScriptInfo.Compare(nine, ten) < 0);
            // Equal versions compare as 0 whatever the file path.
            Assert.Equal(0, ScriptInfo.Compare(nine, ScriptInfo.Parse("3.1.2.9", "")));
            Assert.True(ScriptInfo.Compare(null, nine) < 0);
            Assert.True(ScriptInfo.Compare(nine, null) > 0);
        }

        [Fact]
        public void LoadFromFolder_gives_the_versioned_scripts_in_version_order()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dbmanager-scripts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "3.1.2.10.sql", "notas.sql", "3.1.2.9.sql", "2.0.sql", "3.1.2.1.txt" })
                File.WriteAllText(Path.Combine(folder, name), "");
            try
            {
                Assert.Equal(new[] { "2.0.sql", "3.1.2.9.sql", "3.1.2.10.sql" },
                    ScriptInfo.LoadFromFolder(folder).Select(s => Path.GetFileName(s.FilePath)));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
