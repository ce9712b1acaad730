/*
 * Growable list of LPC values that serves as the array kind of LPCValue. The indexer throws
 * outside 0..Count-1, and Values iterates in insertion order.
 */
using System.Collections.Generic;

namespace Logic.LPC
{
    public class LPCArray
    {
        private readonly List<LPCValue> list = new List<LPCValue>();

        public void Add(LPCValue value) { list.Add(value); }
        public int Count { get { return list.Count; } }
        public LPCValue this[int index] { get { return list[index]; } set { list[index] = value; } }
        public IEnumerable<LPCValue> Values { get { return list; } }
    }
}
