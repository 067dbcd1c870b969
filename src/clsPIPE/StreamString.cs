using System.IO;
using System.Text;
namespace clsPIPE
{
	/// <summary>
	/// Reads and writes UTF-16 text on the stream with no length prefix.
	/// </summary>
	public class StreamString : object
	{
		private Stream ioStream;
		private UnicodeEncoding streamEncoding;
		public StreamString(Stream ioStream)
		{
			this.ioStream = ioStream;
			this.streamEncoding = new UnicodeEncoding();
		}
		/// <summary>
		/// Decodes the whole 65536-byte buffer, room for the longest message WriteString sends, so a
		/// shorter message comes back padded with NUL characters.
		/// </summary>
		public string ReadString()
		{
			int num = 65536;
			byte[] array = new byte[num];
			this.ioStream.Read(array, 0, num);
			return this.streamEncoding.GetString(array);
		}
		public int WriteString(string outString)
		{
			byte[] bytes = this.streamEncoding.GetBytes(outString);
			int num = bytes.Length;
			// At most 65535 bytes are written.
			if (num > 65535)
			{
				num = 65535;
			}
			this.ioStream.Write(bytes, 0, num);
			this.ioStream.Flush();
			return bytes.Length + 2;
		}
	}
}
