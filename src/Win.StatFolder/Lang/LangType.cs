/*
 * Lists the interface languages by integer code, with Chinese as zero.
 */
namespace Win.StatFolder.Lang
{
    public enum LangType:int
    {
        Chinese=0,
        English
    }
}
