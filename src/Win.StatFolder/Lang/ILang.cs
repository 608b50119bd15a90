/*
 * Fixes the set of page labels that every language must supply. Chinese and English implement it
 * property for property, and Factory.Instance picks between them, so a new label has to be added
 * here and in both classes.
 */
namespace Win.StatFolder.Lang
{
    /// <summary>
    /// The labels of the pages, in one language.
    /// </summary>
    public interface ILang
    {
        string GuideAbout { get; }
        string GuideConfig { get; }
        string ConfigTips { get; }
        string ConfigDeep { get; }
        string ConfigDeepTips { get; }
        string ConfigFileSize { get; }
        string ConfigFileSizeTips { get; }
        string ConfigFolderSize { get; }
        string ConfigFolderSizeTips { get; }
        string ConfigScanPath { get; }
        string ConfigScanPathTips { get; }
        string ConfigExcludePath { get; }
        string ConfigExcludePathTips { get; }
        string ConfigSubmit { get; }
        string ConfigStatStart { get; }
    }
}
