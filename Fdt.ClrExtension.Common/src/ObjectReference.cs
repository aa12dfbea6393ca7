namespace Fdt.ClrExtension.Common.Messages
{
    /// <summary>
    /// Names an object of one side: its id, and the assembly-qualified name of the interface or
    /// delegate type it is handed out as.
    /// </summary>
    internal class ObjectReference
    {
        #region constructor

        public ObjectReference(string objectId, string implementedInterface)
        {
            ObjectId = objectId;
            ImplementedInterface = implementedInterface;
        }

        #endregion

        #region properties

        public string ObjectId { get; private set; }

        public string ImplementedInterface { get; private set; }

        #endregion
    }
}
