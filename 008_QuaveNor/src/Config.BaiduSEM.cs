// The record of the temporary copies the Baidu SEM editor makes of imported JBK files (028 ImportJBK records
// each copy; MainControl and MyHelper.ClearJbkTempFiles delete the recorded files at start and clear the
// record). Kept as one path a line in a text file under TempFilePath, so it survives a restart.
using System.Collections.Generic;
using System.IO;

namespace QuaveNor {
    public partial class Config {
        static readonly object g_JbkRecordLock = new object();

        static string JbkTempFileRecordPath => Path.Combine(TempFilePath, "JbkTempFiles.txt");

        /// <summary>
        /// The recorded temporary JBK copies; an empty list where nothing is recorded yet.
        /// </summary>
        public static List<string> GetJbkTempFileRecordList() {
            lock (g_JbkRecordLock) {
                if (!File.Exists(JbkTempFileRecordPath)) {
                    return new List<string>();
                }
                var list = new List<string>();
                foreach (var line in File.ReadAllLines(JbkTempFileRecordPath)) {
                    if (line.Length > 0) {
                        list.Add(line);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Replaces the record with the given paths.
        /// </summary>
        public static void SetJbkTempFileRecordList(List<string> files) {
            lock (g_JbkRecordLock) {
                Directory.CreateDirectory(TempFilePath);
                File.WriteAllLines(JbkTempFileRecordPath, files ?? new List<string>());
            }
        }
    }
}
