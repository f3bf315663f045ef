namespace RalroNo
{
    /// <summary>
    /// An ID with its display text, e.g. a measuring warning and its message.
    /// </summary>
    public class GenericData<T>
    {
        public T ID { get; set; }

        public string Text { get; set; }
    }
}
