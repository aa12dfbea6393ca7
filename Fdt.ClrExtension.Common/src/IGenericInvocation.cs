using Fdt.ClrExtension.Common.Interactions;
using Fdt.ClrExtension.Common.Messages;

namespace Fdt.ClrExtension.Common.ObjectManagement.Interfaces
{
    /// <summary>
    /// What one side answers for the other: member calls by name, events raised on its proxies,
    /// and the release of the objects it handed out.
    /// </summary>
    internal interface IGenericInvocation
    {
        InvokeResult Invoke(ObjectReference target, string interfaceName, string memberName, string[] parameterTypes, ParameterCarrier[] parameters);

        InvokeResult RaiseEvent(ObjectReference source, string eventName, ParameterCarrier[] parameters);

        void Release(ObjectReference target);
    }
}
