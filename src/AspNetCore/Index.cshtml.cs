/*
 * Renders a settings form for the folder scan, plus the script that loads and saves it. The five
 * labelled fields are ShowPathMaxDepth, LargeFileSize and LargeFolderSize (the two sizes in MB),
 * and two newline-separated path lists, OnlyScanPaths and ExcludePaths. All labels come from
 * Lang.Factory.Instance. On page load the script reads GET /stat/config into the fields. The save
 * button turns the fields back into numbers and string arrays, sends them as a JSON body with PUT
 * to /stat/updateConfig, and prints the text reply. A link at the end goes to /home/stat.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Win.StatFolder;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d7ad310a6778c0d57cc822f6c3b10749e58a4a96", @"/Views/Home/Index.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"acfaca285610c64726fcd9942f4f3e6ddbee84e6", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
  
    ViewData["Title"] = Lang.Factory.Instance.GuideConfig;

            WriteLiteral("<p>\r\n    <b>");
   // The localized heading and tips go through Write, so they are HTML-encoded. The full-width
   // parentheses around ConfigTips and the colons after each label are literal text.
   Write(Lang.Factory.Instance.GuideConfig);

            WriteLiteral("</b>（");
                    Write(Lang.Factory.Instance.ConfigTips);

            WriteLiteral("）<br /><br />\r\n    1.");
Write(Lang.Factory.Instance.ConfigDeep);

            WriteLiteral("：(");
        Write(Lang.Factory.Instance.ConfigDeepTips);

            // The id is how the script finds and fills each field. There is no form element and
            // the save button is type button, so the name and required attributes play no part
            // when saving.
            WriteLiteral(")<br />\r\n    <input style=\"width:50px;\" type=\"text\" id=\"ShowPathMaxDepth\" name=\"ShowPathMaxDepth\" placeholder=\"ShowPathMaxDepth\" required=\"required\" />\r\n\r\n    <br />\r\n    2.");
Write(Lang.Factory.Instance.ConfigFileSize);

            WriteLiteral("：(");
                               Write(Lang.Factory.Instance.ConfigFileSizeTips);

            WriteLiteral(")<br />\r\n    <input style=\"width:50px;\" type=\"text\" id=\"LargeFileSize\" name=\"LargeFileSize\" placeholder=\"LargeFileSize\" required=\"required\" />MB\r\n\r\n    <br />\r\n    3.");
Write(Lang.Factory.Instance.ConfigFolderSize);

            WriteLiteral("：(");
                                 Write(Lang.Factory.Instance.ConfigFolderSizeTips);

            WriteLiteral(")<br />\r\n    <input style=\"width:50px;\" type=\"text\" id=\"LargeFolderSize\" name=\"LargeFolderSize\" placeholder=\"LargeFolderSize\" required=\"required\" />MB\r\n\r\n    <br />\r\n    4.");
Write(Lang.Factory.Instance.ConfigScanPath);

            WriteLiteral("：(");
                                Write(Lang.Factory.Instance.ConfigScanPathTips);

            WriteLiteral(")<br />\r\n    <textarea rows=\"3\" cols=\"50\" id=\"OnlyScanPaths\" name=\"OnlyScanPaths\"");
            // A placeholder with zero value parts: BeginWriteAttribute and EndWriteAttribute alone
            // write an empty placeholder="" on the scan-path box.
            BeginWriteAttribute("placeholder", " placeholder=\"", 1245, "\"", 1259, 0);
            EndWriteAttribute();
            WriteLiteral(" required=\"required\"></textarea>\r\n\r\n    <br />\r\n    5.");
Write(Lang.Factory.Instance.ConfigExcludePath);

            WriteLiteral("：(");
                                  Write(Lang.Factory.Instance.ConfigExcludePathTips);

            WriteLiteral(")<br />\r\n    <textarea rows=\"3\" cols=\"50\" id=\"ExcludePaths\" name=\"ExcludePaths\" placeholder=\"ExcludePaths\" required=\"required\"></textarea>\r\n\r\n    <br /><br />\r\n    <input type=\"button\"");
            // The button label is the localized ConfigSubmit text, written as one encoded
            // attribute value. Because the input is type button, clicking it runs only the
            // script's click handler.
            BeginWriteAttribute("value", " value=\"", 1614, "\"", 1672, 1);
            WriteAttributeValue("", 1622, Lang.Factory.Instance.ConfigSubmit, 1622, 50, false);
            EndWriteAttribute();
            WriteLiteral(" id=\"btnSave\" />\r\n    <span id=\"showResult\"></span>\r\n    &nbsp;&nbsp;\r\n    <a href=\"/home/stat\">");
              Write(Lang.Factory.Instance.ConfigStatStart);

            // load reads camelCase fields such as showPathMaxDepth and excludePaths from the
            // config response, and joins each path array with newlines, one path per line. The
            // save body below uses capitalised names, so both spellings must match what the server
            // reads and writes. join is called directly on both arrays, so the response has to
            // carry both.
            WriteLiteral(@"</a>
</p>

<script type=""text/javascript"">
    $(function () {
        var load = function () {
            $.get(""/stat/config"", function (data) {
                $(""#ShowPathMaxDepth"").val(data.showPathMaxDepth);
                $(""#LargeFileSize"").val(data.largeFileSize);
                $(""#LargeFolderSize"").val(data.largeFolderSize);

                var excludePaths = data.excludePaths.join(""\n"");
                $(""#ExcludePaths"").val(excludePaths);
                var onlyScanPaths = data.onlyScanPaths.join(""\n"");
                $(""#OnlyScanPaths"").val(onlyScanPaths);
            });
        };
        $(""#btnSave"").click(function () {
            $(""#btnSave"").hide();
            $(""#showResult"").html(""submitting..."");
            var depth = parseInt($(""#ShowPathMaxDepth"").val());
            var fileSize = parseInt($(""#LargeFileSize"").val());
            var folderSize = parseInt($(""#LargeFolderSize"").val());
            var excludePaths");
            // Continues the var excludePaths statement begun in the previous write. split('\n')
            // keeps empty entries: an empty box gives [""], and "a\nb\n" gives ["a", "b", ""].
            // parseInt stops at the first non-digit, so "50MB" becomes 50, while "abc" becomes
            // NaN, which JSON.stringify sends as null. The button stays hidden until the request
            // ends, and both success and error show it again and put the reply into showResult.
            WriteLiteral(@" = $(""#ExcludePaths"").val().split('\n');
            var onlyScanPaths = $(""#OnlyScanPaths"").val().split('\n');
            var postData = {
                ""ShowPathMaxDepth"": depth,
                ""LargeFolderSize"": folderSize,
                ""LargeFileSize"": fileSize,
                ""ExcludePaths"": excludePaths,
                ""OnlyScanPaths"": onlyScanPaths,
            };
            $.ajax({
                type: ""PUT"",
                url: ""/stat/updateConfig"",
                contentType: ""application/json; charset=utf-8"",
                data: JSON.stringify(postData),
                dataType: ""text"",
                success: function (message) {
                    $(""#btnSave"").show();
                    $(""#showResult"").html(message);
                },
                error: function (message) {
                    $(""#btnSave"").show();
                    $(""#showResult"").html(message);
                }
            });
        });
        load();
    });
</script>



");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected by the view activator before ExecuteAsync runs; none of these are read by this
        /// view.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
