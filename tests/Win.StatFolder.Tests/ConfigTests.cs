/*
 * Checks the settings endpoints over HTTP. Reading the config gives megabytes under camel case
 * names, and a save answers "ok" and stores bytes in the file. Each lower limit is refused with
 * its own answer and leaves both the config and the last scan alone, and a null number answers
 * "fail". KeepingSettings puts the file back around tests that save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Win.StatFolder.Statistics;
using Xunit;

namespace Win.StatFolder.Tests
{
    [Collection("App")]
    public class ConfigTests
    {
        private static readonly string SettingsFile = Path.Combine(AppContext.BaseDirectory, "StatConfig.json");
        private readonly HttpClient client;

        public ConfigTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        // PUTs the body as the config page does and returns the answer.
        internal static async Task<string> UpdateConfig(HttpClient client, string json)
        {
            var answer = await client.PutAsync("/stat/updateConfig", new StringContent(json, Encoding.UTF8, "application/json"));
            return await answer.Content.ReadAsStringAsync();
        }

        // Runs the test, then puts the settings file back as it was.
        internal static async Task KeepingSettings(Func<Task> test)
        {
            // The file is read before the test runs, so even a failing test leaves it as it was
            // found; the file must already exist.
            var saved = File.ReadAllText(SettingsFile);
            try
            {
                await test();
            }
            finally
            {
                File.WriteAllText(SettingsFile, saved);
            }
        }

        [Fact]
        public Task ConfigIsShownInMegabytesAndSaved() => KeepingSettings(async () =>
        {
            var config = await client.GetStringAsync("/stat/config");
            // This passes only if the settings file starts out with depth 3, 100 MB for files and
            // 1024 MB for folders.
            Assert.Equal("{\"showPathMaxDepth\":3,\"largeFileSize\":100,\"largeFolderSize\":1024,\"excludePaths\":[],\"onlyScanPaths\":[]}", config);

            // The request uses Pascal case and a different key order, while the answer comes back
            // in camel case and declaration order.
            Assert.Equal("ok", await UpdateConfig(client, "{\"ShowPathMaxDepth\":4,\"LargeFolderSize\":20,\"LargeFileSize\":5,\"ExcludePaths\":[\"/x\"],\"OnlyScanPaths\":[\"\"]}"));
            config = await client.GetStringAsync("/stat/config");
            // The blank scan path is kept as saved; it is Start that skips it, not the save.
            Assert.Equal("{\"showPathMaxDepth\":4,\"largeFileSize\":5,\"largeFolderSize\":20,\"excludePaths\":[\"/x\"],\"onlyScanPaths\":[\"\"]}", config);
            // 5 × 1048576 = 5242880, and the space after the colon comes from the indented
            // writing.
            Assert.Contains("\"LargeFileSize\": 5242880", File.ReadAllText(SettingsFile));

            // The page puts each saved path on a line of its own, so a comma in a path stays.
            Assert.Contains("data.excludePaths.join(\"\\n\")", await client.GetStringAsync("/"));
        });

        [Theory]
        [InlineData(1, 1, 2, "Min-ShowPathMaxDepth-is-2")]
        [InlineData(2, 0, 2, "Min-LargeFileSize-is-1MB")]
        [InlineData(2, 1, 1, "Min-LargeFolderSize-is-2MB")]
        public async Task EachLimitIsRefusedAndNothingSaved(int depth, long fileSize, long folderSize, string answer)
        {
            // A finished scan of the test output folder is set up first, so the final assert can
            // show that a refused save does not clear it.
            StatHandler.Init();
            StatHandler.Start(new StatConfig { ShowPathMaxDepth = 2, OnlyScanPaths = new List<string> { AppContext.BaseDirectory } });
            var before = await client.GetStringAsync("/stat/config");
            var json = JsonSerializer.Serialize(new { ShowPathMaxDepth = depth, LargeFileSize = fileSize, LargeFolderSize = folderSize });

            Assert.Equal(answer, await UpdateConfig(client, json));
            Assert.Equal(before, await client.GetStringAsync("/stat/config"));
            // A refused save leaves the last scan as it was.
            Assert.True(StatHandler.IsStatOver);
        }

        [Fact]
        public async Task EmptyNumberFails()
        {
            // A null depth gets the plain "fail" answer instead of one of the limit messages.
            Assert.Equal("fail", await UpdateConfig(client, "{\"ShowPathMaxDepth\":null,\"LargeFolderSize\":20,\"LargeFileSize\":5}"));
        }
    }
}
