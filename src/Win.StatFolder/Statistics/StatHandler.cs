/*
 * Walks each chosen root folder recursively, adding file sizes into folder totals, building a name
 * tree down to the configured depth, and collecting files and folders at or above the size limits.
 * Init resets the shared static state. Start runs the whole scan on the calling thread and
 * publishes Result and the large lists only if no stop was asked for. SortLargeResult then
 * reorders those lists and rebuilds their joined text, while CurrentStatPath and IsStatOver can be
 * polled as the scan runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Win.StatFolder.Statistics
{
    /// <summary>
    /// Scans folders for their sizes, one scan at a time, and keeps the last scan's results.
    /// </summary>
    public static class StatHandler
    {
        /// <summary>
        /// Format stops dividing at the last unit, so a terabyte or more is still printed in GB.
        /// </summary>
        private static readonly string[] Units = { "B", "KB", "MB", "GB" };
        /// <summary>
        /// Camel case makes Node's Name and List come out as "name" and "list".
        /// </summary>
        private static readonly JsonSerializerOptions TreeJson = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

        /// <summary>
        /// These are replaced only after a complete scan, so a stopped scan keeps the previous
        /// lists until Init.
        /// </summary>
        private static List<Entry> largeFileList = new List<Entry>();
        private static List<Entry> largeFolderList = new List<Entry>();

        /// <summary>
        /// A running scan checks this and returns soon after it is set.
        /// </summary>
        public static bool IsStop { get; set; }
        public static bool IsStatOver { get; private set; }
        /// <summary>
        /// The folder being read.
        /// </summary>
        public static string CurrentStatPath { get; private set; } = "";
        /// <summary>
        /// JSON text of the folder tree: [{"name": "path [size]", "list": [subfolders]}].
        /// </summary>
        public static string Result { get; private set; } = "";
        /// <summary>
        /// "path [size]" entries, joined with "||".
        /// </summary>
        public static string LargeFiles { get; private set; } = "";
        public static string LargeFolders { get; private set; } = "";

        public static void Init()
        {
            IsStop = false;
            IsStatOver = false;
            CurrentStatPath = "";
            Result = "";
            LargeFiles = "";
            LargeFolders = "";
            largeFileList = new List<Entry>();
            largeFolderList = new List<Entry>();
        }

        public static void Start(StatConfig config)
        {
            // Blank entries are dropped, and if none remain the scan covers the root folder of
            // each ready drive.
            var roots = config.OnlyScanPaths.Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
            if (roots.Count == 0)
            {
                roots = DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => d.RootDirectory.FullName).ToList();
            }
            // Each excluded path ends with a separator, so "/a/b" leaves out "/a/b/c" but not "/a/bc".
            var excludes = config.ExcludePaths.Where(p => !string.IsNullOrWhiteSpace(p))
                .Select(p => Path.GetFullPath(p))
                .Select(p => Path.EndsInDirectorySeparator(p) ? p : p + Path.DirectorySeparatorChar)
                .ToList();
            // These are filled by the nested Scan and published only after every root is done.
            var tree = new List<Node>();
            var files = new List<Entry>();
            var folders = new List<Entry>();

            // Reads one folder; its node goes into list, which is null below the depth shown.
            long Scan(DirectoryInfo dir, int level, List<Node> list)
            {
                if (IsStop)
                {
                    return 0;
                }
                CurrentStatPath = dir.FullName;
                var node = list == null ? null : new Node();
                list?.Add(node);
                // A folder passes a child list down only while its level is below the depth;
                // deeper folders get null, so they are still sized but add no nodes. Example: at
                // depth 2 the roots are level 1 and their subfolders are level-2 nodes whose lists
                // stay empty.
                var children = level < config.ShowPathMaxDepth ? node?.List : null;
                long size = 0;
                FileSystemInfo[] items;
                try
                {
                    // A folder that cannot be listed counts as empty, so the scan carries on past
                    // it.
                    items = dir.GetFileSystemInfos();
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    items = Array.Empty<FileSystemInfo>();
                }
                foreach (var item in items)
                {
                    // The appended separator makes the prefix test match whole names only, and it
                    // also catches the excluded folder itself: "/a/b/" starts with "/a/b/".
                    var path = item.FullName + Path.DirectorySeparatorChar;
                    if (excludes.Any(e => path.StartsWith(e, StringComparison.Ordinal)))
                    {
                        continue;
                    }
                    if (item is FileInfo file)
                    {
                        long length;
                        try
                        {
                            // Length can throw if the file is gone since the listing; such a file
                            // is skipped.
                            length = file.Length;
                        }
                        catch (IOException)
                        {
                            continue;
                        }
                        size += length;
                        if (length >= config.LargeFileSize)
                        {
                            files.Add(new Entry(file.FullName, length));
                        }
                    }
                    // A link to a folder is not followed.
                    else if (!item.Attributes.HasFlag(FileAttributes.ReparsePoint))
                    {
                        // Each subfolder's total is added into this folder's, so a root's size
                        // covers everything under it that is not excluded.
                        size += Scan((DirectoryInfo)item, level + 1, children);
                    }
                }
                if (node != null)
                {
                    // The name is set after the children are read, so it carries the full total;
                    // for example, 2 MB plus 3 MB prints as "[5 MB]".
                    node.Name = Format(dir.FullName, size);
                }
                if (size >= config.LargeFolderSize)
                {
                    // A folder is added only after its contents, so until sorting a parent comes
                    // after its subfolders.
                    folders.Add(new Entry(dir.FullName, size));
                }
                return size;
            }

            foreach (var root in roots)
            {
                Scan(new DirectoryInfo(root), 1, tree);
            }
            // Returning here leaves Result, both lists and IsStatOver as they were before Start.
            if (IsStop)
            {
                return;
            }
            Result = JsonSerializer.Serialize(tree, TreeJson);
            largeFileList = files;
            largeFolderList = folders;
            SortLargeResult(true);
            IsStatOver = true;
        }

        /// <summary>
        /// Orders both large lists: largest first when useSizeSort is true, by path when false.
        /// </summary>
        public static void SortLargeResult(bool useSizeSort)
        {
            // The stored lists themselves are re-sorted, so the order asked for last stays in
            // place until the next sort or scan.
            largeFileList = Sort(largeFileList, useSizeSort);
            largeFolderList = Sort(largeFolderList, useSizeSort);
            LargeFiles = string.Join("||", largeFileList.Select(e => Format(e.Path, e.Size)));
            LargeFolders = string.Join("||", largeFolderList.Select(e => Format(e.Path, e.Size)));
        }

        private static List<Entry> Sort(List<Entry> list, bool useSizeSort)
        {
            return (useSizeSort ? list.OrderByDescending(e => e.Size) : list.OrderBy(e => e.Path, StringComparer.Ordinal)).ToList();
        }

        private static string Format(string path, long size)
        {
            double value = size;
            var unit = 0;
            // Example: 5242880 is divided twice to 5 and prints "[5 MB]". 1536 prints "[1.5 KB]",
            // since the format keeps at most two decimals and drops trailing zeros.
            while (value >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return $"{path} [{value:0.##} {Units[unit]}]";
        }

        private record Entry(string Path, long Size);

        private class Node
        {
            public string Name { get; set; }
            public List<Node> List { get; } = new List<Node>();
        }
    }
}
