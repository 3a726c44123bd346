// Stand-in for the string decoder that the program's hidden strings are read through. It decodes
// nothing: each id comes back as its own decimal text, so every control name stays distinct.
namespace Strings.Decoding
{
    /// <summary>
    /// Stand-in string decoder
    /// </summary>
    public static class StringDecoder
    {
        /// <summary>
        /// Hand back the id's own number as text.
        /// </summary>
        /// <param name="id">string id</param>
        /// <returns>the id in decimal</returns>
        public static string Decode(int id)
        {
            return id.ToString();
        }
    }
}
