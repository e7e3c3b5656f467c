// Stand-in for the Substrate map library (namespace Substrate.Nbt): an NBT document, read from and
// written to a stream of uncompressed NBT (wrap the stream in a GZipStream for .dat files).
// Written from the NBT format itself, not from the library.
using System;
using System.IO;
using System.Text;

namespace Substrate.Nbt
{
    /// <summary>
    /// One named compound tag at the root. Numbers are big-endian; names and strings are a 2-byte
    /// length followed by UTF-8 bytes; arrays and lists carry a 4-byte count.
    /// </summary>
    public class NbtTree
    {
        private string _name = "";

        public TagNodeCompound Root { get; private set; }

        public NbtTree(Stream s)
        {
            BinaryReader r = new BinaryReader(s);
            TagType type = (TagType)r.ReadByte();
            if (type != TagType.TAG_COMPOUND)
                throw new InvalidDataException("NBT root is not a compound tag");
            _name = ReadString(r);
            Root = (TagNodeCompound)ReadValue(r, type);
        }

        public void WriteTo(Stream s)
        {
            BinaryWriter w = new BinaryWriter(s);
            w.Write((byte)TagType.TAG_COMPOUND);
            WriteString(w, _name);
            WriteValue(w, Root);
            w.Flush();
        }

        private static byte[] ReadBig(BinaryReader r, int count)
        {
            byte[] b = r.ReadBytes(count);
            if (b.Length < count)
                throw new EndOfStreamException();
            if (BitConverter.IsLittleEndian)
                Array.Reverse(b);
            return b;
        }

        private static void WriteBig(BinaryWriter w, byte[] b)
        {
            if (BitConverter.IsLittleEndian)
                Array.Reverse(b);
            w.Write(b);
        }

        private static string ReadString(BinaryReader r)
        {
            int length = BitConverter.ToUInt16(ReadBig(r, 2), 0);
            return Encoding.UTF8.GetString(r.ReadBytes(length));
        }

        private static void WriteString(BinaryWriter w, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            WriteBig(w, BitConverter.GetBytes((ushort)b.Length));
            w.Write(b);
        }

        private static TagNode ReadValue(BinaryReader r, TagType type)
        {
            switch (type)
            {
                case TagType.TAG_BYTE: return new TagNodeByte(r.ReadByte());
                case TagType.TAG_SHORT: return new TagNodeShort(BitConverter.ToInt16(ReadBig(r, 2), 0));
                case TagType.TAG_INT: return new TagNodeInt(BitConverter.ToInt32(ReadBig(r, 4), 0));
                case TagType.TAG_LONG: return new TagNodeLong(BitConverter.ToInt64(ReadBig(r, 8), 0));
                case TagType.TAG_FLOAT: return new TagNodeFloat(BitConverter.ToSingle(ReadBig(r, 4), 0));
                case TagType.TAG_DOUBLE: return new TagNodeDouble(BitConverter.ToDouble(ReadBig(r, 8), 0));
                case TagType.TAG_STRING: return new TagNodeString(ReadString(r));
                case TagType.TAG_BYTE_ARRAY:
                    {
                        int count = BitConverter.ToInt32(ReadBig(r, 4), 0);
                        return new TagNodeByteArray(r.ReadBytes(count));
                    }
                case TagType.TAG_INT_ARRAY:
                    {
                        int[] data = new int[BitConverter.ToInt32(ReadBig(r, 4), 0)];
                        for (int i = 0; i < data.Length; i++)
                            data[i] = BitConverter.ToInt32(ReadBig(r, 4), 0);
                        return new TagNodeIntArray(data);
                    }
                case TagType.TAG_LIST:
                    {
                        TagNodeList list = new TagNodeList((TagType)r.ReadByte());
                        int count = BitConverter.ToInt32(ReadBig(r, 4), 0);
                        for (int i = 0; i < count; i++)
                            list.Add(ReadValue(r, list.ValueType));
                        return list;
                    }
                case TagType.TAG_COMPOUND:
                    {
                        TagNodeCompound compound = new TagNodeCompound();
                        TagType next;
                        while ((next = (TagType)r.ReadByte()) != TagType.TAG_END)
                        {
                            string name = ReadString(r);
                            compound[name] = ReadValue(r, next);
                        }
                        return compound;
                    }
            }
            throw new InvalidDataException("Unknown NBT tag type " + (int)type);
        }

        private static void WriteValue(BinaryWriter w, TagNode node)
        {
            switch (node.GetTagType())
            {
                case TagType.TAG_BYTE: w.Write(((TagNodeByte)node).Data); break;
                case TagType.TAG_SHORT: WriteBig(w, BitConverter.GetBytes(((TagNodeShort)node).Data)); break;
                case TagType.TAG_INT: WriteBig(w, BitConverter.GetBytes(((TagNodeInt)node).Data)); break;
                case TagType.TAG_LONG: WriteBig(w, BitConverter.GetBytes(((TagNodeLong)node).Data)); break;
                case TagType.TAG_FLOAT: WriteBig(w, BitConverter.GetBytes(((TagNodeFloat)node).Data)); break;
                case TagType.TAG_DOUBLE: WriteBig(w, BitConverter.GetBytes(((TagNodeDouble)node).Data)); break;
                case TagType.TAG_STRING: WriteString(w, ((TagNodeString)node).Data); break;
                case TagType.TAG_BYTE_ARRAY:
                    {
                        byte[] data = ((TagNodeByteArray)node).Data;
                        WriteBig(w, BitConverter.GetBytes(data.Length));
                        w.Write(data);
                        break;
                    }
                case TagType.TAG_INT_ARRAY:
                    {
                        int[] data = ((TagNodeIntArray)node).Data;
                        WriteBig(w, BitConverter.GetBytes(data.Length));
                        foreach (int value in data)
                            WriteBig(w, BitConverter.GetBytes(value));
                        break;
                    }
                case TagType.TAG_LIST:
                    {
                        TagNodeList list = (TagNodeList)node;
                        w.Write((byte)list.ValueType);
                        WriteBig(w, BitConverter.GetBytes(list.Count));
                        foreach (TagNode item in list)
                            WriteValue(w, item);
                        break;
                    }
                case TagType.TAG_COMPOUND:
                    {
                        foreach (var pair in (TagNodeCompound)node)
                        {
                            w.Write((byte)pair.Value.GetTagType());
                            WriteString(w, pair.Key);
                            WriteValue(w, pair.Value);
                        }
                        w.Write((byte)TagType.TAG_END);
                        break;
                    }
            }
        }
    }
}
