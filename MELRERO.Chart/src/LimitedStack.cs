using System.Collections.Generic;

namespace MELRERO.Chart
{
    /// <summary>
    /// Stack of at most a given number of items: a push onto a full stack drops the oldest item.
    /// </summary>
    public class LimitedStack<T>
    {
        readonly LinkedList<T> _items = new LinkedList<T>();
        readonly int _capacity;

        public LimitedStack(int capacity)
        {
            _capacity = capacity;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public void Push(T item)
        {
            _items.AddLast(item);
            if (_items.Count > _capacity)
            {
                _items.RemoveFirst();
            }
        }

        /// <summary>
        /// Takes the newest item; an empty stack gives default(T) instead of throwing.
        /// </summary>
        public T Pop()
        {
            if (_items.Count == 0)
            {
                return default(T);
            }
            T item = _items.Last.Value;
            _items.RemoveLast();
            return item;
        }
    }
}
