namespace CyraTro.Core
{
    /// <summary>
    /// Pairs a key with a tag; a null tag becomes an empty string, so Tag is never null after
    /// construction.
    /// </summary>
    public struct CompositeKey
    {
        /// <summary>
        /// Read only kljuc, da ga ne bo mogoce spremeniti
        /// </summary>
        public readonly string Key;
        public readonly string Tag;
        
        /// <summary>
        /// Konstruktor kjer noter berem kljuc drugo je tag ki je pa lahko null
        /// </summary>
        public CompositeKey(string k, string t)
        {
            // Normalises a null tag so comparisons and hashing on Tag need no null check.
            if (t == null) { t = ""; }

            Key = k;
            Tag = t;
        }
    }
}
