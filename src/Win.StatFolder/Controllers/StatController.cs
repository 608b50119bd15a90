/*
 * Exposes MVC actions that control a folder-statistics scan kept in static StatHandler state.
 * Start and UpdateConfig stop and reset that state, and Start then runs the scan on a background
 * task. The Get actions return progress and results for the client to poll. Sizes are stored in
 * bytes but exchanged with the client in megabytes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Win.StatFolder.Statistics;

namespace Win.StatFolder.Controllers
{
    public class StatController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }
        public IActionResult Start()
        {
            // Start and UpdateConfig both set the stop flag, pause one second and then call Init,
            // so each new run or config change begins from reset handler state.
            StatHandler.IsStop = true;
            Thread.Sleep(1000);
            StatHandler.Init();

            var config = StatConfig.Read();

            // The scan runs off the request thread, so the action returns an empty response at
            // once; progress is then read through GetCurrentStatPath and GetResult.
            Task.Run(() =>
            {
                StatHandler.Start(config);
            });

            return Content("");
        }
        public IActionResult Config()
        {
            var config = StatConfig.Read();
            // Stored sizes are in bytes and are sent in megabytes, e.g. 104857600 becomes 100.
            config.LargeFolderSize = config.LargeFolderSize / 1024 / 1024;
            config.LargeFileSize = config.LargeFileSize / 1024 / 1024;

            return Json(config);
        }
        public IActionResult UpdateConfig([FromBody] StatConfig config)
        {
            if (config == null)
            {
                return Content("fail");
            }
            // The size minimums are checked in megabytes, as sent by the client, before the
            // conversion to bytes below.
            if (config.ShowPathMaxDepth < 2)
            {
                return Content("Min-ShowPathMaxDepth-is-2");
            }
            if (config.LargeFileSize < 1)
            {
                return Content("Min-LargeFileSize-is-1MB");
            }
            if (config.LargeFolderSize < 2)
            {
                return Content("Min-LargeFolderSize-is-2MB");
            }
            StatHandler.IsStop = true;
            Thread.Sleep(1000);
            StatHandler.Init();

            try
            {
                // Only these five fields are copied from the request onto the stored config; other
                // stored settings are kept.
                var c = StatConfig.Read();
                c.ExcludePaths = config.ExcludePaths;
                c.OnlyScanPaths = config.OnlyScanPaths;
                c.LargeFileSize = config.LargeFileSize * 1024 * 1024;
                c.LargeFolderSize = config.LargeFolderSize * 1024 * 1024;
                c.ShowPathMaxDepth = config.ShowPathMaxDepth;

                StatConfig.Save(c);
                // Init runs again once the new config has been saved.
                StatHandler.Init();
                return Content("ok");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        public IActionResult GetCurrentStatPath()
        {
            var model = new
            {
                IsStatOver = StatHandler.IsStatOver,
                CurrentStatPath = StatHandler.CurrentStatPath
            };
            return Json(model);
        }
        public IActionResult GetResult()
        {
            var model = new
            {
                IsStatOver = StatHandler.IsStatOver,
                CurrentStatPath = StatHandler.CurrentStatPath,
                Result = StatHandler.Result
            };
            return Json(model);
        }
        public IActionResult GetLargeResult()
        {
            // A missing or unparsable useSizeSort gives false.
            bool.TryParse(Request.Query["useSizeSort"], out var sort);
            StatHandler.SortLargeResult(sort);
            var model = new
            {
                LargeFiles = StatHandler.LargeFiles.Replace("||","<br />"),
                LargeFolders = StatHandler.LargeFolders.Replace("||","<br />")
            };
            return Json(model);
        }
    }
}
