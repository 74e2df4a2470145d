/*
 * Collects bytes written one at a time in a memory stream and hands them back as a single array.
 */
using System.IO;

class ByteArray
{
	private MemoryStream stream;

	private BinaryWriter writer;

	public ByteArray()
	{
		this.stream = new MemoryStream();
		
		this.writer = new BinaryWriter(this.stream);
	}

	public void writeByte(byte value)
	{
		this.writer.Write(value);
	}

	public byte[] GetAllBytes()
	{
		byte[] result = new byte[this.stream.Length];
		
		// Rewinds so the copy starts at the first byte written, not at the current write position
		// at the end.
		this.stream.Position = 0L;
		
		this.stream.Read(result, 0, result.Length);
		
		return result;
	}
}
