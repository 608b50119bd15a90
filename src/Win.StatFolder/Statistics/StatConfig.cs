/*
 * Reads and writes the scan settings as one JSON file in the program's base folder, keeping the
 * property names as written. A 5 MB large-file limit therefore shows up in the file as
 * "LargeFileSize": 5242880.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Win.StatFolder.Statistics
{
    /// <summary>
    /// The scan's settings, kept in StatConfig.json beside the program. Sizes are in bytes.
    /// </summary>
    public class StatConfig
    {
        private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "StatConfig.json");

        public int ShowPathMaxDepth { get; set; }
        public long LargeFileSize { get; set; }
        public long LargeFolderSize { get; set; }
        public List<string> ExcludePaths { get; set; } = new List<string>();
        public List<string> OnlyScanPaths { get; set; } = new List<string>();

        public static StatConfig Read()
        {
            // This throws if the file does not exist or cannot be read, and a file holding JSON
            // null gives back null rather than an object.
            return JsonSerializer.Deserialize<StatConfig>(File.ReadAllText(FilePath));
        }
        public static void Save(StatConfig c)
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(c, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
