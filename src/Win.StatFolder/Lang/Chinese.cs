/*
 * Supplies the Chinese text for every ILang label as fixed strings. Factory.Instance returns this
 * object whenever Factory.Langs is Chinese, and each property pairs with the English property of
 * the same name.
 */
namespace Win.StatFolder.Lang
{
    public class Chinese : ILang
    {
        public string GuideAbout => "关于";
        public string GuideConfig => "设置";
        public string ConfigTips => "先保存设置，再开始统计";
        public string ConfigDeep => "路径深度";
        public string ConfigDeepTips => "树中显示的路径的最大深度，至少为2";
        public string ConfigFileSize => "大文件大小";
        public string ConfigFileSizeTips => "单位MB，至少为1";
        public string ConfigFolderSize => "大文件夹大小";
        public string ConfigFolderSizeTips => "单位MB，至少为2";
        public string ConfigScanPath => "只扫描这些路径";
        /// <summary>
        /// This is the counterpart of English's ConfigScanPathTips. Start follows the same rule:
        /// blank entries are dropped, and with none left every ready drive is scanned.
        /// </summary>
        public string ConfigScanPathTips => "每行一个；不填则扫描所有驱动器";
        public string ConfigExcludePath => "排除这些路径";
        public string ConfigExcludePathTips => "每行一个";
        public string ConfigSubmit => "保存";
        public string ConfigStatStart => "开始统计";
    }
}
