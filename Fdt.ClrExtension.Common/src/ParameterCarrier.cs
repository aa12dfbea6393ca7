namespace Fdt.ClrExtension.Common.Messages
{
    /// <summary>
    /// Carries one argument or result across: a value as it is, or an object as its reference.
    /// </summary>
    internal class ParameterCarrier
    {
        #region members

        private readonly object _value;
        private readonly ObjectReference _objectReference;

        #endregion

        #region constructor

        private ParameterCarrier(object value, ObjectReference objectReference)
        {
            _value = value;
            _objectReference = objectReference;
        }

        #endregion

        #region methods

        internal static ParameterCarrier FromValue(object value)
        {
            return new ParameterCarrier(value, null);
        }

        internal static ParameterCarrier FromObjectReference(ObjectReference objectReference)
        {
            return new ParameterCarrier(null, objectReference);
        }

        public bool IsObjectReference
        {
            get { return _objectReference != null; }
        }

        public ObjectReference ResolveObjectReference()
        {
            return _objectReference;
        }

        /// <summary>
        /// The carried value; null for a null carrier.
        /// </summary>
        public static object Resolve(ParameterCarrier carrier)
        {
            return carrier == null ? null : carrier._value;
        }

        #endregion
    }
}
