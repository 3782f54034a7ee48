namespace BusinessObjects.Enterprise.Lib.Properties
{
    /// <summary>
    /// Bag packer field mask constants.
    /// </summary>
    public struct IBagPacker_Fields
    {
        public static readonly int DEFAULT_MASK = 0;
    }
}
