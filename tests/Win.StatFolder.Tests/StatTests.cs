/*
 * Runs a real scan over a temporary folder through HTTP and checks the tree, the size totals, and
 * both large lists in each sort order. It also checks that a scan stopped before it begins
 * publishes nothing. KeepingSettings undoes the settings change, and the temporary folders are
 * deleted at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Win.StatFolder.Statistics;
using Xunit;

namespace Win.StatFolder.Tests
{
    [Collection("App")]
    public class StatTests
    {
        private readonly HttpClient client;

        public StatTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        /// <summary>
        /// SetLength gives the file its size without writing any data, so even the 5 MB file is
        /// quick to make.
        /// </summary>
        private static void MakeFile(string path, long size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using var file = File.Create(path);
            file.SetLength(size);
        }

        private static string Name(JsonElement node) => node.GetProperty("name").GetString();

        [Fact]
        public Task ScanShowsTreeAndLargeLists() => ConfigTests.KeepingSettings(async () =>
        {
            const long MB = 1024 * 1024;
            var root = Directory.CreateTempSubdirectory().FullName;
            try
            {
                MakeFile(Path.Combine(root, "a", "one.bin"), 2 * MB);
                MakeFile(Path.Combine(root, "a", "deep", "small.txt"), 10);
                MakeFile(Path.Combine(root, "b", "two.bin"), 3 * MB);
                MakeFile(Path.Combine(root, "skip", "huge.bin"), 5 * MB);
                // The link points at b, and because reparse points are not followed, b's 3 MB is
                // counted only once.
                Directory.CreateSymbolicLink(Path.Combine(root, "link"), Path.Combine(root, "b"));
                // Depth 2 keeps only a and b under root. With limits of 1 MB and 2 MB, one.bin,
                // two.bin, a, b and root count as large, while deep with its 10 bytes does not.
                // The blank entries check that blanks are ignored.
                var settings = new
                {
                    ShowPathMaxDepth = 2,
                    LargeFileSize = 1,
                    LargeFolderSize = 2,
                    ExcludePaths = new[] { Path.Combine(root, "skip"), "" },
                    OnlyScanPaths = new[] { root, "" }
                };
                Assert.Equal("ok", await ConfigTests.UpdateConfig(client, JsonSerializer.Serialize(settings)));

                // The start request is sent, then isStatOver is polled every 100 ms for up to
                // about ten seconds.
                await client.PostAsync("/stat/start", null);
                for (var i = 0; i < 100 && !JsonDocument.Parse(await client.GetStringAsync("/stat/GetCurrentStatPath")).RootElement.GetProperty("isStatOver").GetBoolean(); i++)
                {
                    await Task.Delay(100);
                }

                var result = JsonDocument.Parse(await client.GetStringAsync("/stat/getResult")).RootElement;
                Assert.True(result.GetProperty("isStatOver").GetBoolean());
                var tree = JsonDocument.Parse(result.GetProperty("result").GetString()).RootElement;
                var top = Assert.Single(tree.EnumerateArray());
                // Root holds a's 2 MB plus 10 bytes and b's 3 MB; skip and link add nothing, and
                // the 10 bytes disappear in the two-decimal rounding.
                Assert.Equal(root + " [5 MB]", Name(top));
                var children = new List<string>();
                foreach (var child in top.GetProperty("list").EnumerateArray())
                {
                    children.Add(Name(child));
                    // At depth 2 the subfolders get no children, so deep does not appear in the
                    // tree.
                    Assert.Empty(child.GetProperty("list").EnumerateArray());
                }
                children.Sort(StringComparer.Ordinal);
                Assert.Equal(new[] { Path.Combine(root, "a") + " [2 MB]", Path.Combine(root, "b") + " [3 MB]" }, children);

                var a = Path.Combine(root, "a");
                var b = Path.Combine(root, "b");
                var large = JsonDocument.Parse(await client.GetStringAsync("/stat/getLargeResult?useSizeSort=true")).RootElement;
                // The answer separates entries with <br /> rather than the "||" that StatHandler
                // joins them with.
                Assert.Equal($"{b}/two.bin [3 MB]<br />{a}/one.bin [2 MB]", large.GetProperty("largeFiles").GetString());
                Assert.Equal($"{root} [5 MB]<br />{b} [3 MB]<br />{a} [2 MB]", large.GetProperty("largeFolders").GetString());
                large = JsonDocument.Parse(await client.GetStringAsync("/stat/getLargeResult?useSizeSort=false")).RootElement;
                Assert.Equal($"{a}/one.bin [2 MB]<br />{b}/two.bin [3 MB]", large.GetProperty("largeFiles").GetString());
                // Path order is ordinal, so root, being a prefix of the other paths, comes first,
                // followed by a and then b.
                Assert.Equal($"{root} [5 MB]<br />{a} [2 MB]<br />{b} [3 MB]", large.GetProperty("largeFolders").GetString());
            }
            finally
            {
                Directory.Delete(root, true);
            }
        });

        [Fact]
        public void StoppedScanLeavesNoResult()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            try
            {
                StatHandler.Init();
                // IsStop is set before Start, so Scan returns 0 at once for the root and Start
                // returns before publishing anything.
                StatHandler.IsStop = true;
                StatHandler.Start(new StatConfig { ShowPathMaxDepth = 2, LargeFileSize = 1, LargeFolderSize = 0, OnlyScanPaths = new List<string> { root } });

                Assert.False(StatHandler.IsStatOver);
                Assert.Equal("", StatHandler.Result);
                Assert.Equal("", StatHandler.LargeFolders);
            }
            finally
            {
                // Init clears IsStop again, so later scans in the shared program are not cut
                // short.
                StatHandler.Init();
                Directory.Delete(root);
            }
        }
    }
}
