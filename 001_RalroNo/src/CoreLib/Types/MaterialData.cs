namespace CoreLib.Types
{
    /// <summary>
    /// A lens material: Name is the key the lens designer knows it by, DisplayName what the user
    /// sees, Index its refractive index.
    /// </summary>
    public struct MaterialData
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public double Index { get; set; }
    }
}
