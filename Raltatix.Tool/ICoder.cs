/*
 * Declares a pair of string-to-string Encrypt and Decrypt operations.
 */
namespace Raltatix.Tool
{
    /// <summary>
    /// 这是一个编码、解码接口
    /// </summary>
    public interface ICoder
    {
        string Encrypt(string source);
        string Decrypt(string source);
    }
}
