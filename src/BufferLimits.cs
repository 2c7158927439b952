/// <summary>
/// Holds mutable static defaults: 2048 for chunk and buffer sizes, and 10000 for the timeout.
/// </summary>
internal static class BufferLimits
{
    internal static int ChunkSize = 2048;
    internal static int BufferSize = 2048;
    internal static int TimeoutMilliseconds = 10000;
}
