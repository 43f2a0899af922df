// A replacement, written for this project, for the cabinet reader that PatchExec calls
// (Microsoft.Cab.MiniExtract.Cabinet.Extract). It reads one cabinet file (no spanning) whose
// folders are stored uncompressed or MSZIP-compressed, after the published cabinet format:
// CFHEADER, CFFOLDER entries, CFFILE entries, CFDATA blocks.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Microsoft.Cab.MiniExtract
{
    public static class Cabinet
    {
        const ushort FlagReservePresent = 0x0004, FlagPrevCabinet = 0x0001, FlagNextCabinet = 0x0002;
        const int CompressNone = 0, CompressMSZip = 1;

        /// <summary>
        /// Extracts the file called name (case-insensitive) from the cabinet.
        /// Returns a MemoryStream of its content that stands alone from cab, or null when the
        /// cabinet holds no such file.
        /// </summary>
        public static Stream Extract(Stream cab, string name)
        {
            if(cab == null)
                throw new ArgumentNullException("cab");
            if(name == null)
                throw new ArgumentNullException("name");

            MemoryStream copy = new MemoryStream();
            cab.CopyTo(copy);
            BinaryReader reader = new BinaryReader(copy);
            copy.Position = 0;

            // CFHEADER
            if(reader.ReadUInt32() != 0x4643534D) // "MSCF"
                throw new InvalidDataException("Not a cabinet file.");
            reader.ReadUInt32(); // reserved1
            reader.ReadUInt32(); // cbCabinet
            reader.ReadUInt32(); // reserved2
            uint coffFiles = reader.ReadUInt32();
            reader.ReadUInt32(); // reserved3
            reader.ReadUInt16(); // versionMinor, versionMajor
            int cFolders = reader.ReadUInt16();
            int cFiles = reader.ReadUInt16();
            ushort flags = reader.ReadUInt16();
            reader.ReadUInt16(); // setID
            reader.ReadUInt16(); // iCabinet
            int cbFolderReserve = 0, cbDataReserve = 0;
            if((flags & FlagReservePresent) != 0)
            {
                int cbHeaderReserve = reader.ReadUInt16();
                cbFolderReserve = reader.ReadByte();
                cbDataReserve = reader.ReadByte();
                copy.Position += cbHeaderReserve;
            }
            if((flags & FlagPrevCabinet) != 0)
            {
                ReadString(reader);
                ReadString(reader);
            }
            if((flags & FlagNextCabinet) != 0)
            {
                ReadString(reader);
                ReadString(reader);
            }

            // CFFOLDER entries
            uint[] folderStart = new uint[cFolders];
            int[] folderBlocks = new int[cFolders], folderCompression = new int[cFolders];
            for(int i = 0; i < cFolders; i++)
            {
                folderStart[i] = reader.ReadUInt32();
                folderBlocks[i] = reader.ReadUInt16();
                folderCompression[i] = reader.ReadUInt16() & 0x000F;
                copy.Position += cbFolderReserve;
            }

            // CFFILE entries
            copy.Position = coffFiles;
            for(int i = 0; i < cFiles; i++)
            {
                uint size = reader.ReadUInt32();
                uint offset = reader.ReadUInt32();
                int folder = reader.ReadUInt16();
                reader.ReadUInt16(); // date
                reader.ReadUInt16(); // time
                reader.ReadUInt16(); // attribs
                string fileName = ReadString(reader);
                if(!string.Equals(fileName, name, StringComparison.OrdinalIgnoreCase))
                    continue;
                if(folder >= cFolders)
                    throw new NotSupportedException("Files continued across cabinets are not supported.");

                byte[] data = ReadFolder(reader, folderStart[folder], folderBlocks[folder],
                    folderCompression[folder], cbDataReserve, offset + size);
                return new MemoryStream(data, (int)offset, (int)size, false);
            }
            return null;
        }

        /// <summary>
        /// Reads a folder's CFDATA blocks until at least length bytes are uncompressed.
        /// </summary>
        static byte[] ReadFolder(BinaryReader reader, uint start, int blocks, int compression,
            int cbDataReserve, long length)
        {
            if(compression != CompressNone && compression != CompressMSZip)
                throw new NotSupportedException("Cabinet compression type " + compression + " is not supported.");

            MemoryStream output = new MemoryStream();
            reader.BaseStream.Position = start;
            for(int i = 0; i < blocks && output.Length < length; i++)
            {
                reader.ReadUInt32(); // csum
                int cbData = reader.ReadUInt16();
                int cbUncomp = reader.ReadUInt16();
                reader.BaseStream.Position += cbDataReserve;
                byte[] data = reader.ReadBytes(cbData);

                if(compression == CompressNone)
                    output.Write(data, 0, data.Length);
                else
                    InflateBlock(data, cbUncomp, output);
            }
            if(output.Length < length)
                throw new InvalidDataException("Cabinet folder is shorter than its files.");
            return output.ToArray();
        }

        /// <summary>
        /// Inflates one MSZIP block ("CK" and a deflate stream) onto output. A block may refer back
        /// into the 32 KB that the folder's earlier blocks produced, so these go first, as a stored
        /// deflate block, and are cut off the result again.
        /// </summary>
        static void InflateBlock(byte[] data, int cbUncomp, MemoryStream output)
        {
            if(data.Length < 2 || data[0] != 'C' || data[1] != 'K')
                throw new InvalidDataException("MSZIP block without its CK signature.");

            int history = (int)Math.Min(output.Length, 32768);
            MemoryStream input = new MemoryStream();
            input.WriteByte(0); // BFINAL 0, BTYPE 00 (stored), padded to the byte
            input.WriteByte((byte)history);
            input.WriteByte((byte)(history >> 8));
            input.WriteByte((byte)~history);
            input.WriteByte((byte)(~history >> 8));
            input.Write(output.GetBuffer(), (int)output.Length - history, history);
            input.Write(data, 2, data.Length - 2);
            input.Position = 0;

            byte[] block = new byte[history + cbUncomp];
            using(DeflateStream inflater = new DeflateStream(input, CompressionMode.Decompress))
            {
                int total = 0, count;
                while(total < block.Length &&
                    (count = inflater.Read(block, total, block.Length - total)) > 0)
                    total += count;
                if(total != block.Length)
                    throw new InvalidDataException("MSZIP block shorter than its stated size.");
            }
            output.Write(block, history, cbUncomp);
        }

        static string ReadString(BinaryReader reader)
        {
            MemoryStream bytes = new MemoryStream();
            int b;
            while((b = reader.ReadByte()) != 0)
                bytes.WriteByte((byte)b);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
