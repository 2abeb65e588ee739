/// <summary>
/// A first-in first-out queue over a ring of slots, shared between threads (each call holds the
/// buffer's lock); it grows when full. Dequeue gives null (the default) when it is empty.
/// </summary>
public class RingBuffer<T>
{
    T[] items;
    int head;
    int count;

    public RingBuffer(int capacity)
    {
        items = new T[capacity < 1 ? 1 : capacity];
    }

    public int Count
    {
        get { lock (this) { return count; } }
    }

    public void Enqueue(T item)
    {
        lock (this)
        {
            if (count == items.Length)
            {
                T[] bigger = new T[items.Length * 2];
                for (int i = 0; i < count; i++)
                {
                    bigger[i] = items[(head + i) % items.Length];
                }
                items = bigger;
                head = 0;
            }
            items[(head + count) % items.Length] = item;
            count++;
        }
    }

    public T Dequeue()
    {
        lock (this)
        {
            if (count == 0)
            {
                return default(T);
            }
            T item = items[head];
            items[head] = default(T);
            head = (head + 1) % items.Length;
            count--;
            return item;
        }
    }
}
