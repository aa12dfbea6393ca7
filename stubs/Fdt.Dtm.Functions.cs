// Stand-in for the Fdt.Dtm.Functions interface assembly: only the types and members that Program uses.
using System;
using Fdt.Dtm.Network;
using Fdt.Frame;

namespace Fdt.Dtm.Functions
{
    public interface ICommandFunction
    {
    }

    public interface IFunction
    {
    }

    public interface IStaticFunction2
    {
        void Init(Guid staticFunctionTag, string dtmRootPath, ITrace trace, TraceEventType traceLevel, ICommunicationChannelProxy parentCommunicationChannel, AddressInfo deviceAddresses, FdtList<NetworkDataItem> networkDataItems);
        IAsyncResult BeginExecute(int functionId, FdtList<FunctionArgument> parameters, ProgressCallback progress, AsyncCallback callback, object asyncState);
        void CancelExecute(IAsyncResult asyncResult);
        FunctionResult EndExecute(IAsyncResult asyncResult);
        IAsyncResult BeginRelease(ProgressCallback progress, AsyncCallback callback, object asyncState);
        void EndRelease(IAsyncResult asyncResult);
    }

    public interface IStaticFunctionInformation
    {
        StaticFunctionInfo GetStaticFunctions(TypeInfo type);
    }

    public class FunctionArgument
    {
    }

    public class FunctionResult
    {
    }

    public class StaticFunctionInfo
    {
    }
}
