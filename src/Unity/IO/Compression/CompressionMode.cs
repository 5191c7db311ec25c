/*
 * Tells a compression stream whether to decompress (0) or compress (1) its data.
 */
namespace Unity.IO.Compression
{
    public enum CompressionMode
    {
        Decompress = 0,
        Compress = 1
    }
}
