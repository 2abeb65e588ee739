namespace SimpleFramework {
    /// <summary>
    /// A buffer of bytes for network messages; scripts reach it by name.
    /// </summary>
    public class ByteBuffer {
    }
}
