namespace Fdt.ClrExtension.Common.Messages
{
    /// <summary>
    /// Carries a key/value pair across, key and value each in its own carrier.
    /// </summary>
    internal class KeyValuePairCarrier
    {
        #region constructor

        public KeyValuePairCarrier(ParameterCarrier key, ParameterCarrier value)
        {
            Key = key;
            Value = value;
        }

        #endregion

        #region properties

        public ParameterCarrier Key { get; private set; }

        public ParameterCarrier Value { get; private set; }

        #endregion
    }
}
