using System;
using System.IO;

namespace ConcreteDesign
{
	/// <summary>
	/// A random-access binary file of fixed-length records holding int (4 bytes), long and double
	/// (8 bytes) cells, used as out-of-core storage by the profile library and the frame solver.
	/// Seek and SeekRecord go to the start of a record; EndRecord goes to the start of the next
	/// one. Reads past the end of the file give zero.
	/// </summary>
	public class BinaryCursor
	{
		private FileStream stream;
		private BinaryReader reader;
		private BinaryWriter writer;
		private readonly int recordLength;
		private long recordStart;

		public string FilePath;

		public BinaryCursor(string path, FileMode mode, FileAccess access) : this(path, mode, access, 1) { }

		public BinaryCursor(string path, FileMode mode, FileAccess access, int recordLength)
		{
			FilePath = path;
			this.recordLength = Math.Max(1, recordLength);
			stream = new FileStream(path, mode, access);
			if (stream.CanRead) reader = new BinaryReader(stream);
			if (stream.CanWrite) writer = new BinaryWriter(stream);
		}

		public void Seek(long record)
		{
			recordStart = record * recordLength;
			stream.Seek(recordStart, SeekOrigin.Begin);
		}

		public void Seek(int record) { Seek((long)record); }
		public void SeekRecord(long record) { Seek(record); }
		public void SeekRecord(int record) { Seek((long)record); }

		/// <summary>Moves to the start of the record after the one the cursor is in.</summary>
		public void EndRecord()
		{
			long used = stream.Position - recordStart;
			long records = Math.Max(1, (used + recordLength - 1) / recordLength);
			recordStart += records * recordLength;
			if (writer != null && stream.Length < recordStart) stream.SetLength(recordStart);
			stream.Seek(recordStart, SeekOrigin.Begin);
		}

		public void Write(int value) { writer.Write(value); }
		public void Write(long value) { writer.Write(value); }
		public void Write(double value) { writer.Write(value); }
		public void Write(int[] values) { Write(values, 0L, values.LongLength); }
		public void Write(long[] values) { Write(values, 0L, values.LongLength); }
		public void Write(double[] values) { Write(values, 0L, values.LongLength); }
		public void Write(int[] values, long start, long count) { for (long i = start; i < start + count; i++) writer.Write(values[i]); }
		public void Write(long[] values, long start, long count) { for (long i = start; i < start + count; i++) writer.Write(values[i]); }
		public void Write(double[] values, long start, long count) { for (long i = start; i < start + count; i++) writer.Write(values[i]); }

		public void Read(ref int value) { value = HasBytes(4) ? reader.ReadInt32() : 0; }
		public void Read(ref long value) { value = HasBytes(8) ? reader.ReadInt64() : 0L; }
		public void Read(ref double value) { value = HasBytes(8) ? reader.ReadDouble() : 0.0; }
		public void Read(int[] values) { Read(values, 0L, values.LongLength); }
		public void Read(long[] values) { Read(values, 0L, values.LongLength); }
		public void Read(double[] values) { Read(values, 0L, values.LongLength); }
		public void Read(int[] values, long start, long count) { for (long i = start; i < start + count; i++) Read(ref values[i]); }
		public void Read(long[] values, long start, long count) { for (long i = start; i < start + count; i++) Read(ref values[i]); }
		public void Read(double[] values, long start, long count) { for (long i = start; i < start + count; i++) Read(ref values[i]); }

		private bool HasBytes(int count)
		{
			if (stream.Position + count <= stream.Length) return true;
			stream.Seek(count, SeekOrigin.Current);
			return false;
		}

		public void Flush()
		{
			if (writer != null) writer.Flush();
			stream.Flush();
		}

		public void Close()
		{
			if (stream == null) return;
			Flush();
			stream.Close();
			stream = null;
		}

		public void CloseFiles() { Close(); }
	}
}
