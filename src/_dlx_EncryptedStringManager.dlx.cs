/*
 * Supplies program strings by number. On first use, InitStrings decrypts CompressedKeys in place
 * with DecryptXxtea and XteaKey, inflates the result into DataBlock, and reads a header of a count
 * followed by one offset per string. GetString then reads each string once at its offset, interns
 * it and caches it in StringTable. ReadCompressedInt parses the variable-length integers used in
 * the header.
 */
using System;
using System.IO;
using System.IO.Compression;

internal class StringDecryptor
{
	static internal string[] StringTable;
	static internal byte[] DataBlock;
	static internal int[] OffsetTable;
	static internal int RootOffset;
	static internal uint[] XteaKey;
	static internal uint[] CompressedKeys;
	
	static internal string GetString(int stringID)
	{
		// The first call builds the tables; when CompressedKeys is null the table is empty, so
		// every later call returns "".
		if (StringTable == null)
			InitStrings(stringID == 1);
		if (stringID < 0 || stringID >= StringTable.Length)
			return "";

		string result = StringTable[stringID];
		if (result != null)
			return result;

		// Offsets are relative to RootOffset, the end of the header, and each points to a
		// length-prefixed string as read by BinaryReader.ReadString.
		int offset = OffsetTable[stringID];
		using (MemoryStream ms = new MemoryStream(DataBlock))
		using (BinaryReader reader = new BinaryReader(ms))
		{
			ms.Position = offset + RootOffset;
			result = reader.ReadString();
		}
		result = String.Intern(result);
		StringTable[stringID] = result;
		return result;
	}

	static internal void InitStrings(bool isXmi)
	{
		if (CompressedKeys == null)
		{
			StringTable = new string[0];
			return;
		}

		byte[] byteComp = new byte[CompressedKeys.Length * 4];
		uint[] uintComp = new uint[CompressedKeys.Length];

		// The key words are copied as raw bytes into a separate array and decrypted there, leaving
		// CompressedKeys unchanged.
		Buffer.BlockCopy(CompressedKeys, 0, uintComp, 0, uintComp.Length * 4);
		DecryptXxtea(uintComp);
		Buffer.BlockCopy(uintComp, 0, byteComp, 0, byteComp.Length);

		using (MemoryStream ms1 = new MemoryStream(byteComp))
		using (DeflateStream ifs = new DeflateStream(ms1, CompressionMode.Decompress))
		{
			// The first integer of the inflated stream gives the size of DataBlock.
			int size1 = ReadCompressedInt(ifs);
			DataBlock = new byte[size1];
			ifs.Read(DataBlock, 0,size1);
		}

		using (MemoryStream ms = new MemoryStream(DataBlock))
		using (BinaryReader reader = new BinaryReader(ms))
		{
			int count = ReadCompressedInt(ms);
			StringTable = new String[count];
			OffsetTable = new int[count];
			for (int i = 0; i < count; i++)
			{
				OffsetTable[i] = ReadCompressedInt(ms);
			}
			// The position after the last offset marks where string data starts, so this must be
			// read after the loop.
			RootOffset = Convert.ToInt32(ms.Position);
		}
	}

	/// <summary>
	/// Decrypts v in place, working through the words from last to first in each round; the round
	/// count is 6 + 52/(number of words), so 4 words take 6 + 13 = 19 rounds.
	/// </summary>
	static internal void DecryptXxtea(uint[] v)
	{
		uint[] k = XteaKey;
		uint z = 0, y, e,
			sum = 0, p,
			n = (uint)(v.Length - 1),
			rounds = (uint)(6 + 52/(n+1));

		z = v[n];
		y = v[0];

		for (sum = rounds*0x9e3779b9; sum!= 0; sum -= 0x9e3779b9)
		{
			e = sum >> 2 & 3;
			for (p = n; p > 0; p--)
			{
				z = v[p-1];
				y = v[p] -= ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[p & 3 ^ e] ^ z));
			}
			z = v[n];
			y = v[0] -= ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[p & 3 ^ e] ^ z));
		}
	}

	/// <summary>
	/// Reads a big-endian variable-length integer: top bit 0 gives one byte (0x05 → 5); top bits 10
	/// give two bytes with 14 value bits (0x81 0x02 → 0x0102 = 258); top bits 11 give four bytes
	/// with 29 value bits. End of stream at the first byte returns -1.
	/// </summary>
	static private int ReadCompressedInt(Stream stream)
	{
		int num = stream.ReadByte();

		if (num == -1)
			return -1;

		if ((num & 0x80) == 0)
			return num;

		num <<= 8;
		num |= stream.ReadByte();
		if ((num & 0x4000) == 0)
			return num & 0x3fff;

		num <<= 8;
		num |= stream.ReadByte();
		num <<= 8;
		num |= stream.ReadByte();
		return num & 0x1fffffff;
	}
	
	/// <summary>
	/// Replaces XteaKey with a new four-word array; InitStrings uses whatever key is set when it
	/// runs.
	/// </summary>
	static internal void CreateStringKey()
	{
		XteaKey = new uint[4]
		{
			0u, 0u,
			0u, 0u
		};
	}
}
