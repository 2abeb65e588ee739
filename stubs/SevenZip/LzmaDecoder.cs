// Replacement for the LZMA SDK's decoder, with the members the scripts call; the decoding is
// SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        byte[] m_Properties;

        class Progress : SharpCompress.Compressors.LZMA.ICodeProgress
        {
            public ICodeProgress target;
            public void SetProgress(long inSize, long outSize) { target.SetProgress(inSize, outSize); }
        }

        /// <summary>The 5 property bytes (lc/lp/pb and the dictionary size) of the stream to decode.</summary>
        public void SetDecoderProperties(byte[] properties)
        {
            m_Properties = (byte[])properties.Clone();
        }

        /// <summary>Decodes from inStream's position until outSize bytes are written to outStream.</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            var decoder = new SharpCompress.Compressors.LZMA.Decoder();
            decoder.SetDecoderProperties(m_Properties);
            decoder.Code(inStream, outStream, inSize, outSize, progress == null ? null : new Progress { target = progress });
        }
    }
}
