namespace CyraTro.Core
{
    /// <summary>
    /// PerypheryObject
    /// Seriove cislo periferie ve dvou bajtech (vyssi a nizsi).
    /// </summary>
    public class PerypheryObject
    {
        byte m_low;                                                 // nizsi bajt serioveho cisla
        byte m_high;                                                // vyssi bajt serioveho cisla

        /// <summary>
        /// SetSerial
        /// Nastaveni serioveho cisla, nizsi bajt je prvni.
        /// </summary>
        public void SetSerial(byte low, byte high)
        {
            m_low = low;
            m_high = high;
        }

        public byte GetHigh()
        {
            return m_high;
        }

        public byte GetLow()
        {
            return m_low;
        }
    }
}
