/*
 * Supplies the English text for every ILang label. Factory.Instance returns this object whenever
 * Factory.Langs is not Chinese, which is the starting value unless the system UI language is zh.
 */
namespace Win.StatFolder.Lang
{
    public class English : ILang
    {
        public string GuideAbout => "About";
        public string GuideConfig => "Config";
        public string ConfigTips => "save the settings, then start the stat";
        public string ConfigDeep => "Path depth";
        public string ConfigDeepTips => "the largest depth of the paths shown in the tree, at least 2";
        public string ConfigFileSize => "Large file size";
        public string ConfigFileSizeTips => "in MB, at least 1";
        public string ConfigFolderSize => "Large folder size";
        public string ConfigFolderSizeTips => "in MB, at least 2";
        public string ConfigScanPath => "Only scan these paths";
        /// <summary>
        /// This tip matches Start, which ignores blank lines and, if no scan path remains, scans
        /// the root folder of each drive that reports ready.
        /// </summary>
        public string ConfigScanPathTips => "one a line; none for every drive";
        public string ConfigExcludePath => "Leave out these paths";
        public string ConfigExcludePathTips => "one a line";
        public string ConfigSubmit => "Save";
        public string ConfigStatStart => "Start stat";
    }
}
