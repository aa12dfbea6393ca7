using System;
using Fdt.ClrExtension.Common.Messages;

namespace Fdt.ClrExtension.Common.Interactions
{
    /// <summary>
    /// The answer to one generic invocation: the returned value in a carrier, or the exception
    /// that the call threw.
    /// </summary>
    internal class InvokeResult
    {
        #region constructor

        public InvokeResult(ParameterCarrier returnValue)
        {
            ReturnValue = returnValue;
        }

        public InvokeResult(Exception exception)
        {
            Exception = exception;
        }

        #endregion

        #region properties

        public ParameterCarrier ReturnValue { get; private set; }

        public Exception Exception { get; private set; }

        #endregion
    }
}
