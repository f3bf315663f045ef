namespace CoreLib.Types
{
    /// <summary>
    /// A value for each eye, right and left. Settable so that XmlSerializer can read it back.
    /// </summary>
    public struct SideData<T>
    {
        public T Right { get; set; }
        public T Left { get; set; }

        public SideData(T right, T left)
        {
            Right = right;
            Left = left;
        }
    }
}
