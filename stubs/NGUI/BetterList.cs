// Stand-in for NGUI's BetterList: a growable array whose buffer and size are public.
public class BetterList<T>
{
	public T[] buffer;
	public int size = 0;

	public T this[int i]
	{
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	void AllocateMore()
	{
		T[] newList = (buffer != null) ? new T[System.Math.Max(buffer.Length << 1, 32)] : new T[32];
		if (buffer != null && size > 0) System.Array.Copy(buffer, newList, size);
		buffer = newList;
	}

	public void Add(T item)
	{
		if (buffer == null || size == buffer.Length) AllocateMore();
		buffer[size++] = item;
	}
}
