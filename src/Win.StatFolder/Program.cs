/*
 * Starts the web program: it registers MVC controllers with views, serves the jQuery package's
 * dist folder under /lib/jquery, and routes requests as controller/action/id with Home and Index
 * as defaults. The precompiled view attributes let MVC find the Home views by path.
 */
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Razor.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;

// The views in src/AspNetCore come already compiled; these lines let MVC find them by path.
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_Index), "mvc.1.0.view", "/Views/Home/Index.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_About), "mvc.1.0.view", "/Views/Home/About.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_Privacy), "mvc.1.0.view", "/Views/Home/Privacy.cshtml")]

namespace Win.StatFolder
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddControllersWithViews();

            var app = builder.Build();
            // Static files otherwise come only from wwwroot, so without this mapping
            // /lib/jquery/jquery.min.js, which the page tests request, would not be found.
            app.UseStaticFiles(new StaticFileOptions
            {
                FileProvider = new PhysicalFileProvider(Path.Combine(builder.Environment.ContentRootPath, "node_modules", "jquery", "dist")),
                RequestPath = "/lib/jquery"
            });
            app.MapControllerRoute("default", "{controller=Home}/{action=Index}/{id?}");
            app.Run();
        }
    }
}
