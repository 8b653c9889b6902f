/*
 * Interface languages; Zh_cn, the first member, is the zero default.
 */
namespace Calrebex.Debugging.Common.Enum
{
    /// <summary>
    /// 界面语言，默认中文
    /// </summary>
    public enum LanguageType
    {
        Zh_cn,
        En_us
    }
}
