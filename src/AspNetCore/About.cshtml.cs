/*
 * Renders the About page. It sets the page title from the shared language factory, then writes its
 * parts in order: an iframe whose source is Statistics.StatAd.AdUri1, an English and a Chinese
 * paragraph of download links with the Chinese one hidden, a second iframe from AdUri2, and a
 * closing script. The script receives Lang.Factory.Langs as a string. In the browser it shows the
 * Chinese paragraph and hides the English one when that value is exactly "Chinese". Each write
 * appends to the response in turn, so the order of the calls is the order of the markup.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Win.StatFolder;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"67a4116be7929ac694859bbc09aa1b7047016979", @"/Views/Home/About.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"acfaca285610c64726fcd9942f4f3e6ddbee84e6", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_About : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
  
    // Stored in ViewData under "Title", so the GuideAbout text is available to anything that reads
    // that key during the same request.
    ViewData["Title"] = Lang.Factory.Instance.GuideAbout;

            WriteLiteral("www.toolsite.example<br />\r\n<p><iframe frameborder=\"0\" height=\"100\" width=\"100%\"");
            // Opens the src attribute with one value part. With exactly one part, a null AdUri1
            // suppresses the whole attribute and leaves an iframe with no src. Otherwise the final
            // false marks the value as non-literal, so it is HTML-encoded and a quote in the URI
            // cannot end the attribute. EndWriteAttribute writes the closing quote.
            BeginWriteAttribute("src", " src=\"", 163, "\"", 209, 1);
            WriteAttributeValue("", 169, Statistics.StatAd.AdUri1, 169, 40, false);
            EndWriteAttribute();
            WriteLiteral(@"></iframe></p>
<p id=""showEnglish"">
    <a target=""_blank"" href=""http://soft.toolsite.example/download/free-stat-folder.html"">Stat Folder</a>
    (<a target=""_blank"" href=""https://github.com/ToolSiteDev/FreeStatFolder/releases"">download1</a> /
    <a target=""_blank"" href=""https://sourceforge.net/projects/freestatfolder/files/"">download2</a>)
    <br />
    <br />
    <a target=""_blank"" href=""http://soft.toolsite.example/download/free-encrypt-folder.html"">Encrypt Folder</a>
    (<a target=""_blank"" href=""https://github.com/ToolSiteDev/FreeEncryptFolder/releases"">download1</a> /
    <a target=""_blank"" href=""https://sourceforge.net/projects/freeencryptfolder/files/"">download2</a>)
    <br />
    <br />
    <a target=""_blank"" href=""http://soft.toolsite.example/download/free-sync-folder.html"">Sync Folder / Backup Folder</a>
    (<a target=""_blank"" href=""https://github.com/ToolSiteDev/FreeSyncFolder/releases"">download1</a> /
    <a target=""_blank"" href=""https://sourceforge.net/projects/freesyncfolder/files/"">download2</a>)
</p>
<p id=""showChinese"" style=""display:none;"">
    <a target=""_blank"" href=""http://soft.toolsite.example/download/free-stat-folder_chinese.html"">统计文件夹</a>
    (<a target=""_blank"" href=""https://github.com/ToolSiteDev/FreeStatFolder/releases"">下载1</a> /
     <a target=""_blank"" href=""https://sourceforge.net/projects/freestatfolder/files/"">下载2</a>)
    <br />
    <br />
    <a target=""_blank"" href=""http://soft.toolsite.example/download/free-encrypt-folder_chinese.html"">加密文件夹</a>
    (<a target=""_blank"" href=""https://github.com/ToolSiteDev/FreeEncryptFolder/releases"">下载1</a> /
     <a target=""_blank"" href=""https://sourceforge.net/projects/freeencryptfolder/files/"">下载2</a>)
    <br />
    <br />
    <a target=""_blank"" href=""http://soft.toolsite.example/download/free-sync-folder_chinese.html"">同步文件夹/备份文件夹</a>
    (<a target=""_blank"" href=""https://github.com/ToolSiteDev/FreeSyncFolder/releases"">下载1</a> /
     <a target=""_blank"" href=""https://sourceforge.net/projects/freesyncfolder/files/"">下载2</a>)

</p>
<p><iframe frameborder=""0"" height=""100"" width=""100%""");
            // Same attribute sequence as the first iframe, this time for AdUri2; a null value
            // again drops the src attribute.
            BeginWriteAttribute("src", " src=\"", 2366, "\"", 2412, 1);
            WriteAttributeValue("", 2372, Statistics.StatAd.AdUri2, 2372, 40, false);
            EndWriteAttribute();
            WriteLiteral(@"></iframe></p>
<br />
<a target=""_blank"" href=""http://soft.toolsite.example/"">http://soft.toolsite.example/</a>

<script>
    var lang = """);
           // Write HTML-encodes the language name before it lands inside a script string literal.
           // The check below is an exact, case-sensitive comparison, so any other value, empty
           // included, keeps the English links visible.
           Write(Lang.Factory.Langs);

            // The script calls jQuery's $ at once rather than on document ready. This works
            // because both paragraphs are already written above it.
            WriteLiteral("\";\r\n    if (lang === \"Chinese\") {\r\n        $(\"#showChinese\").show();\r\n        $(\"#showEnglish\").hide();\r\n    }\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The RazorInject properties are filled by the view activator before ExecuteAsync runs;
        /// this page reads none of them.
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
