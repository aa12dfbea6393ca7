/*
 * Exposes a remote key/value collection as IEnumerable by fetching a new enumerator through a
 * synchronous GetEnumerator call each time enumeration starts.
 */
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using System.Collections;
using System.Collections.Generic;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  internal class EnumerableProxy<TKey, TValue> : RemoteProxyBase, IEnumerable<KeyValuePair<TKey, TValue>>
  {
    #region constructor
    public EnumerableProxy(Messages.ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
    {
      return InvokeSynchroneousMethod<IEnumerator<KeyValuePair<TKey, TValue>>>("GetEnumerator");
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      // The non-generic form reuses the generic one, so both make the same single remote call.
      return GetEnumerator();
    }
  }
}
