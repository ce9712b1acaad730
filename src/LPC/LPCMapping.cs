/*
 * Stores LPC values under both kinds of key in a single object-keyed dictionary. Add and both
 * setters overwrite an existing key instead of throwing. Keys yields the boxed keys, and
 * LPCValue.Write switches on their type.
 */
using System.Collections.Generic;

namespace Logic.LPC
{
    // 键是int或string，两者互不相同（1与"1"是两个键）；读不存在的键得null
    public class LPCMapping
    {
        private readonly Dictionary<object, LPCValue> map = new Dictionary<object, LPCValue>();

        public void Add(string key, LPCValue value) { map[key] = value; }
        public bool ContainsKey(string key) { return map.ContainsKey(key); }
        public ICollection<object> Keys { get { return map.Keys; } }
        public LPCValue this[string key] { get { return Get(key); } set { map[key] = value; } }
        public LPCValue this[int key] { get { return Get(key); } set { map[key] = value; } }

        private LPCValue Get(object key)
        {
            LPCValue v;
            return map.TryGetValue(key, out v) ? v : null;
        }
    }
}
