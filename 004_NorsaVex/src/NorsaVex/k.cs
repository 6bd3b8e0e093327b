namespace NorsaVex
{
    /// <summary>
    /// A pair of values, as page methods answer them.
    /// </summary>
    public class k<TKey, TValue>
    {
        public TKey Key;
        public TValue Value;

        public k(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }
    }
}
