/*
 * Lists the three Deflate block encodings, numbered as their two-bit header values.
 */
namespace Unity.IO.Compression
{
    internal enum BlockType
    {
        Uncompressed = 0,
        Static = 1,
        Dynamic = 2
    }
}
