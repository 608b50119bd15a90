/*
 * Renders the statistics page: a collapsible folder tree, lists of the largest folders and files
 * from Statistics.StatHandler, and a Start button that drives a scan on the server.
 * StatHandler.Result reaches the script as a JSON string. loadTree parses it, and forTree
 * recursively builds nested div, span and ul markup from it. menuTree then adds [+]/[-] markers
 * and click toggles. Start posts to /stat/start, then polls /stat/GetCurrentStatPath every 500 ms,
 * showing the current path until the scan reports it is over and the page reloads.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Win.StatFolder;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1733e49fba87e6e3d05388a0a067f5a716367ee4", @"/Views/Home/Privacy.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"acfaca285610c64726fcd9942f4f3e6ddbee84e6", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Privacy : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // A fixed title, not taken from the language factory as on the About and Index pages.
            ViewData["Title"] = "Stat Folder";
            // Nested divs indent 30px per level, and every ul inside the tree starts with display
            // none. As a result only top-level names are visible until a node is expanded.
            WriteLiteral(@"
<div class=""text-center"">
    <h1 class=""display-4""></h1>
    <p></p>
</div>

<style type=""text/css"">
    .menuTree {
        margin-left: -30px;
    }

        .menuTree div {
            padding-left: 30px;
        }

            .menuTree div ul {
                overflow: hidden;
                display: none;
                height: auto;
            }

        .menuTree span {
            display: block;
            height: 25px;
            line-height: 25px;
            padding-left: 5px;
            margin: 1px 0;
            cursor: pointer;
            border-bottom: 1px solid #CCC;
        }

            .menuTree span:hover {
                padding: 0px 0px 0px 5px;
                background-image: initial;
                background-position: initial;
                background-size: initial;
                background-repeat: initial;
                background-attachment: initial;
                background-origin: initial;
                background-clip: initial;
                border-left: 3px solid rgb(108, 226, 108);
                line-height: 20px;
                width: 640px;
                clear: both;
                outline: 0px !important;
                border-radius: 0px !important;
                border-top: 0px !important;
                border-right: 0px !important;
                border-bottom: 0px !important;
                border-image: initial !important;
                bottom: auto !important;
                float: none !important;
                height: auto !important;
                left: auto !important;
                overflow: visible !important;
                position: static !important;
                right: auto !important;
                top: auto !important;
                vertical-align: baseline !important;
                box-sizing: content-box !important;
                font-family: Consolas, ""Bitstream Vera Sans Mono"", ""Courier New"", Courier, monospace !important;
            ");
            WriteLiteral(@"    min-height: auto !important;
                color: gray !important;
                "">#e6e6e6; color:#cf0404;} .menuTree a

    {
        color: #333;
        text-decoration: none;
    }

    .menuTree a:hover {
        color: #06F;
    }

    .btn {
        height: 30px;
        margin-top: 10px;
        border-bottom: 1px solid #CCC;
    }
</style>

<div class=""btn"">
    <input");
            // Each of the three buttons gets an empty name attribute from a zero-part attribute
            // write. The script finds them by id: btn_open expands all, btn_close collapses all,
            // and btn_start starts a scan.
            BeginWriteAttribute("name", " name=\"", 2504, "\"", 2511, 0);
            EndWriteAttribute();
            WriteLiteral(" type=\"button\" id=\"btn_open\" value=\"全部展开\" />\r\n    <input");
            BeginWriteAttribute("name", " name=\"", 2568, "\"", 2575, 0);
            EndWriteAttribute();
            WriteLiteral(" type=\"button\" id=\"btn_close\" value=\"全部收缩\" />\r\n    <input");
            BeginWriteAttribute("name", " name=\"", 2633, "\"", 2640, 0);
            EndWriteAttribute();
            WriteLiteral(" type=\"button\" id=\"btn_start\" value=\"Start\" />\r\n</div>\r\n<div id=\"menuTree\" class=\"menuTree\"></div>\r\n<p></p>\r\n<p>AD1</p>\r\n<p>\r\n    Max-Folder-List:<br />\r\n    ");
// LargeFolders is one string whose entries are separated by "||". It is HTML-encoded first, which
// leaves "|" untouched; then each "||" becomes <br />, and Html.Raw prevents a second encoding.
// Example: "a<b||c" becomes "a&lt;b<br />c", shown as two lines. Doing the replace before the
// encode would print the <br /> tags as visible text.
Write(Html.Raw(System.Net.WebUtility.HtmlEncode(Statistics.StatHandler.LargeFolders).Replace("||", "<br />")));

            WriteLiteral("\r\n</p>\r\n<p>AD2</p>\r\n<p>\r\n    Max-File-List:<br />\r\n    ");
// Same encode, replace and raw write, applied to LargeFiles.
Write(Html.Raw(System.Net.WebUtility.HtmlEncode(Statistics.StatHandler.LargeFiles).Replace("||", "<br />")));

            // json starts as a sample showing the node shape forTree expects. Every node has a
            // name; a url makes the name a link; a list holds the child nodes. loadTree overwrites
            // this sample with the parsed result.
            WriteLiteral(@"
</p>



<script type=""text/javascript"">
        var json = [{
            ""name"": ""*a"", ""list"": [
                { ""name"": ""**a"", ""url"": ""#a1"" },
                {
                    ""name"": ""**aa"", ""list"": [
                        { ""name"": ""***a"", ""url"": ""#a11"" }, {
                            ""name"": ""***aa"", ""list"": [{ ""name"": ""****a"", ""url"": ""#a111"" }, {
                                ""name"": ""****aa"", ""list"": [{ ""name"": ""*****a"", ""url"": ""#a1111"" }, { ""name"": ""*****aa"", ""url"": ""#a1112"" }
                                ]
                            }
                            ]
                        },
                        { ""name"": ""***aaa"", ""url"": ""#a13"" },
                        { ""name"": ""***aaaa"", ""url"": ""#a14"" }
                    ]
                },
                { ""name"": ""**a"", ""url"": ""#a3"" }
            ]
        },
        {
            ""name"": ""*b"", ""list"": [
                { ""name"": ""**b"", ""url"": ""#b1"" },
                {
                    ""n");
            // The trailing comma after the **bb node is allowed in a JavaScript array literal. A
            // node with neither url nor list, such as *d, renders as
            // <div><span>*d</span><ul></ul></div>, and its empty ul gets no [+] marker.
            WriteLiteral(@"ame"": ""**bb"", ""list"": [
                        { ""name"": ""****b"", ""url"": ""#b111"" },
                        { ""name"": ""****bb"", ""url"": ""#b112"" }
                    ]
                },
            ]
        },
        {
            ""name"": ""*c"", ""list"": [
                { ""name"": ""**c"", ""url"": ""#c1"" },
                { ""name"": ""**cc"", ""url"": ""#c2"" }
            ]
        },
        { ""name"": ""*d"" }
        ];

        var dataResult = ");
// Result holds JSON text. &quot; is turned back into quotes before Json.Serialize wraps the whole
// text as one script string literal, written without further HTML encoding; the replace after it
// catches any left, and JSON.parse in loadTree reads it. An empty Result becomes "", which skips
// the tree.
Write(Json.Serialize(Statistics.StatHandler.Result.Replace("&quot;", "\"")));

            // escapeHtml replaces &, <, >, " and ' with entities. It handles & first so the
            // entities it adds are not encoded again. Every name and url passes through it before
            // going into innerHTML, so a name like "a<b" shows as text rather than a tag. forTree
            // appends to one str shared across its recursive calls, so children land inside their
            // parent's ul in order. A node that throws is skipped by the empty catch, and the loop
            // moves on.
            WriteLiteral(@".replace(/&quot;/g, ""\"""");

        function escapeHtml(s) {
            return String(s).replace(/&/g, ""&amp;"").replace(/</g, ""&lt;"").replace(/>/g, ""&gt;"").replace(/""/g, ""&quot;"").replace(/'/g, ""&#39;"");
        }

        function loadTree() {
            json = JSON.parse(dataResult);

            /*递归实现获取无级树数据并生成DOM结构*/
            var str = """";
            var forTree = function (o) {
                if (o === undefined) return;
                if (0 === """") return;
                for (var i = 0; i < o.length; i++) {
                    var urlstr = """";
                    try {
                        if (typeof o[i][""url""] == ""undefined"") {
                            urlstr = ""<div><span>"" + escapeHtml(o[i][""name""]) + ""</span><ul>"";
                        } else {
                            urlstr = ""<div><span><a href=\"""" + escapeHtml(o[i][""url""]) + ""\"">"" + escapeHtml(o[i][""name""]) + ""</a></span><ul>"";
                        }
                        str += urlstr;
                        if (o[i][""list""] != null) {
                            forTree(o[i][""list""]);
                        }
                        str += ""</ul></div>"";
                    } catch (e) { }
                }
              ");
            // forTree returns the accumulated string, and only the outer call's result is used.
            // The tree is built only when dataResult is non-empty. This happens before menuTree
            // runs immediately after it, which prefixes "[+] " to the span of every ul with
            // content and binds click handlers only to spans present at that moment. A click
            // toggles its ul over 300 ms only when that ul holds a child div, re-prefixing the
            // span after cutting its first three characters.
            WriteLiteral(@"      return str;
            };
            /*添加无级树*/
            document.getElementById(""menuTree"").innerHTML = forTree(json);
        }

        if (undefined != dataResult && dataResult !== """") {
            loadTree();
        }

    /*树形菜单*/
        var menuTree = function () {
            //给有子对象的元素加[+-]
            $(""#menuTree ul"").each(function (index, element) {
                var ulContent = $(element).html();
                var spanContent = $(element).siblings(""span"").html();
                if (ulContent) {
                    $(element).siblings(""span"").html(""[+] "" + spanContent)
                }
            });
            $(""#menuTree"").find(""div span"").click(function () {
                var ul = $(this).siblings(""ul"");
                var spanStr = $(this).html();
                var spanContent = spanStr.substr(3, spanStr.length);
                if (ul.find(""div"").html() != null) {
                    if (ul.css(""display"") == ""none"") {
                      ");
            // btn_open and btn_close show or hide every ul in the tree at once. curzt then
            // rewrites the marker on each span that has children, so the markers agree with the
            // new state.
            WriteLiteral(@"  ul.show(300);
                        $(this).html(""[-] "" + spanContent);
                    } else {
                        ul.hide(300);
                        $(this).html(""[+] "" + spanContent);
                    }
                }
            })
        }();
    /*展开*/
        $(""#btn_open"").click(function () {
            $(""#menuTree ul"").show(300);
            curzt(""-"");
        });
    /*收缩*/
        $(""#btn_close"").click(function () {
            $(""#menuTree ul"").hide(300);
            curzt(""+"");
        });
        function curzt(v) {
            $(""#menuTree span"").each(function (index, element) {
                var ul = $(this).siblings(""ul"");
                var spanStr = $(this).html();
                var spanContent = spanStr.substr(3, spanStr.length);
                if (ul.find(""div"").html() != null) {
                    $(this).html(""["" + v + ""] "" + spanContent);
                }
            });
        }

        var isStartStat = false;
       ");
            // Start sets isStartStat, replaces the tree with "starting..." and posts an empty body
            // to /stat/start. Only after that post succeeds does polling begin, every 500 ms. The
            // interval keeps firing afterwards, and the isStartStat check makes later ticks do
            // nothing. Each poll shows data.currentStatPath through textContent, so the path
            // appears as plain text. When data.isStatOver is true, the poll clears the flag and
            // reloads, which re-renders the page from StatHandler's current values.
            WriteLiteral(@" $(""#btn_start"").click(function () {
            isStartStat = true;
            document.getElementById(""menuTree"").innerHTML = ""starting..."";
            $.post(""/stat/start"", """", function (data) {
                window.setInterval(checkCurrentStatPath, 500);
            });
        });


        function checkCurrentStatPath() {
            if (!isStartStat) return;
            $.get(""/stat/GetCurrentStatPath"", function (data) {
                if (data.isStatOver) {
                    isStartStat = false;
                    document.getElementById(""menuTree"").innerHTML = ""ok,please reload!"";
                    window.location.reload();
                }
                document.getElementById(""menuTree"").textContent = data.currentStatPath;
            });
        }


</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled by the view activator before ExecuteAsync runs. Html and Json are the ones this
        /// view uses, for Html.Raw and Json.Serialize.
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
