/*
 * Pairs a token id string with an integer use count.
 */
namespace BelveLia.Common
{
    public class AutoLogin
    {
        public string TokenUid { get; set; }
        public int NumberOfUse { get; set; }
    }
}
