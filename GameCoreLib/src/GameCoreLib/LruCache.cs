/*
 * A dictionary finds each key's node in a linked list ordered from most to least recently used.
 * Get and Add move a node to the front, and Add evicts from the back.
 */
using System.Collections.Generic;

namespace GameCoreLib
{
    /// <summary>
    /// Keeps at most capacity entries; adding past that drops the one used longest ago. Get counts
    /// as a use; a missing key gives default(V).
    /// </summary>
    public class LruCache<K, V>
    {
        private readonly int capacity;
        private readonly Dictionary<K, LinkedListNode<KeyValuePair<K, V>>> nodes = new Dictionary<K, LinkedListNode<KeyValuePair<K, V>>>();
        private readonly LinkedList<KeyValuePair<K, V>> order = new LinkedList<KeyValuePair<K, V>>();

        public LruCache(int _capacity)
        {
            capacity = _capacity;
        }

        public V Get(K _key)
        {
            LinkedListNode<KeyValuePair<K, V>> node;
            if (!nodes.TryGetValue(_key, out node))
            {
                // A stored default value and a missing key look the same to the caller.
                return default(V);
            }
            order.Remove(node);
            order.AddFirst(node);
            return node.Value.Value;
        }

        public void Add(K _key, V _value)
        {
            LinkedListNode<KeyValuePair<K, V>> node;
            if (nodes.TryGetValue(_key, out node))
            {
                // Re-adding a key replaces its value and counts as a use, with no eviction.
                order.Remove(node);
            }
            else if (nodes.Count >= capacity && order.Last != null)
            {
                // For example, with capacity 2, Add A, Add B, Get A, Add C drops B. With a
                // capacity of 0 or less, one entry is still kept.
                nodes.Remove(order.Last.Value.Key);
                order.RemoveLast();
            }
            node = new LinkedListNode<KeyValuePair<K, V>>(new KeyValuePair<K, V>(_key, _value));
            order.AddFirst(node);
            nodes[_key] = node;
        }
    }
}
