namespace CoreLib.Metrics
{
    /// <summary>
    /// A list item for a bound combo box: the value and the text shown for it.
    /// </summary>
    public class DataSource<T>
    {
        public DataSource(T value, string text)
        {
            Value = value;
            Text = text;
        }

        public T Value { get; private set; }
        public string Text { get; private set; }
    }
}
