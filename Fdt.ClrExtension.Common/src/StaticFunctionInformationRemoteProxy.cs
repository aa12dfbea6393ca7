/*
 * Stands in locally for a remote IStaticFunctionInformation object and forwards its one query as a
 * blocking call.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt.Dtm.Functions;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
    internal class StaticFunctionInformationRemoteProxy : RemoteProxyBase, global::Fdt.Dtm.Functions.IStaticFunctionInformation
    {
        #region constructor

        public StaticFunctionInformationRemoteProxy(
            ObjectReference objectReference,
            IManagedObjectTable managedObjectTable,
            IGenericInvocation remoteInvocation)
            : base(objectReference, managedObjectTable, remoteInvocation)
        {
        }

        #endregion

        #region implementation of IStaticFunctionInformation

        global::Fdt.Dtm.Functions.StaticFunctionInfo global::Fdt.Dtm.Functions.IStaticFunctionInformation.GetStaticFunctions(
            global::Fdt.Dtm.TypeInfo type)
        {
            // For the synchronous helper the result type comes first and the argument type second:
            // StaticFunctionInfo is returned for the given Fdt.Dtm.TypeInfo.
            return InvokeSynchroneousMethod<StaticFunctionInfo, Fdt.Dtm.TypeInfo>("GetStaticFunctions", type);
        }

        #endregion
    }
}
