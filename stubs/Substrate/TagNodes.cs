// Stand-in for the Substrate map library (namespace Substrate.Nbt): only the tag types and members
// that EditPlayerForm calls. Written from the NBT format itself, not from the library.
using System.Collections;
using System.Collections.Generic;

namespace Substrate.Nbt
{
    /// <summary>NBT tag type ids, as they stand in the file.</summary>
    public enum TagType
    {
        TAG_END = 0,
        TAG_BYTE = 1,
        TAG_SHORT = 2,
        TAG_INT = 3,
        TAG_LONG = 4,
        TAG_FLOAT = 5,
        TAG_DOUBLE = 6,
        TAG_BYTE_ARRAY = 7,
        TAG_STRING = 8,
        TAG_LIST = 9,
        TAG_COMPOUND = 10,
        TAG_INT_ARRAY = 11,
    }

    public abstract class TagNode
    {
        public abstract TagType GetTagType();
    }

    public class TagNodeByte : TagNode
    {
        public byte Data;
        public TagNodeByte(byte d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_BYTE; }
    }

    public class TagNodeShort : TagNode
    {
        public short Data;
        public TagNodeShort(short d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_SHORT; }
    }

    public class TagNodeInt : TagNode
    {
        public int Data;
        public TagNodeInt(int d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_INT; }
    }

    public class TagNodeLong : TagNode
    {
        public long Data;
        public TagNodeLong(long d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_LONG; }
    }

    public class TagNodeFloat : TagNode
    {
        public float Data;
        public TagNodeFloat(float d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_FLOAT; }
    }

    public class TagNodeDouble : TagNode
    {
        public double Data;
        public TagNodeDouble(double d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_DOUBLE; }
    }

    public class TagNodeString : TagNode
    {
        public string Data;
        public TagNodeString(string d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_STRING; }
    }

    public class TagNodeByteArray : TagNode
    {
        public byte[] Data;
        public TagNodeByteArray(byte[] d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_BYTE_ARRAY; }
    }

    public class TagNodeIntArray : TagNode
    {
        public int[] Data;
        public TagNodeIntArray(int[] d) { Data = d; }
        public override TagType GetTagType() { return TagType.TAG_INT_ARRAY; }
    }

    /// <summary>Unnamed tags that all have the type ValueType.</summary>
    public class TagNodeList : TagNode, IEnumerable<TagNode>
    {
        private List<TagNode> _items = new List<TagNode>();
        public TagType ValueType;

        public TagNodeList(TagType type) { ValueType = type; }
        public override TagType GetTagType() { return TagType.TAG_LIST; }

        public void Add(TagNode item) { _items.Add(item); }
        public int Count { get { return _items.Count; } }

        public IEnumerator<TagNode> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>Named tags; they are written back in the order they were read or added.</summary>
    public class TagNodeCompound : TagNode, IEnumerable<KeyValuePair<string, TagNode>>
    {
        private List<KeyValuePair<string, TagNode>> _items = new List<KeyValuePair<string, TagNode>>();

        public override TagType GetTagType() { return TagType.TAG_COMPOUND; }

        /// <summary>Reading an absent name gives null; setting one replaces it in place or adds it.</summary>
        public TagNode this[string name]
        {
            get
            {
                int i = _items.FindIndex(p => p.Key == name);
                return i < 0 ? null : _items[i].Value;
            }
            set
            {
                int i = _items.FindIndex(p => p.Key == name);
                if (i < 0)
                    _items.Add(new KeyValuePair<string, TagNode>(name, value));
                else
                    _items[i] = new KeyValuePair<string, TagNode>(name, value);
            }
        }

        public IEnumerator<KeyValuePair<string, TagNode>> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}
