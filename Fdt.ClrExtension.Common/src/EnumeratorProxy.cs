/*
 * Walks a remote key/value enumerator. MoveNext, Reset and Dispose are forwarded by name on the
 * named interface. Current arrives as a KeyValuePairCarrier, which ProcessCurrent turns back into
 * a typed pair. A value carried as an object reference is replaced by the local object that the
 * managed object table holds or adds for it.
 */
using Fdt.ClrExtension.Common.Messages;
using Fdt.ClrExtension.Common.ObjectManagement.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fdt.ClrExtension.Common.ObjectManagement.RemoteProxies
{
  internal class EnumeratorProxy<TKey, TValue> : RemoteProxyBase, IEnumerator<KeyValuePair<TKey, TValue>>
  {
    #region constructor
    public EnumeratorProxy(Messages.ObjectReference objectReference, IManagedObjectTable managedObjectTable, IGenericInvocation remoteInvocation)
      : base(objectReference, managedObjectTable, remoteInvocation)
    {
    }
    #endregion

    #region IEnumerator.Dispose
    void IDisposable.Dispose()
    {
      InvokeSynchroneousMethodVoidOnInterface<IDisposable>("Dispose");
    }
    #endregion

    #region IEnumerator.MoveNext
    bool IEnumerator.MoveNext()
    {
      return InvokeSynchroneousMethodOnInterface<bool, IEnumerator>("MoveNext");
    }
    #endregion

    #region IEnumerator.Reset
    void IEnumerator.Reset()
    {
      InvokeSynchroneousMethodVoidOnInterface<IEnumerator>("Reset");
    }
    #endregion

    #region IEnumerator<T>.CurrentT
    KeyValuePair<TKey, TValue> IEnumerator<KeyValuePair<TKey, TValue>>.Current
    {
      get
      {
        KeyValuePairCarrier carrier = InvokePropertyGet<KeyValuePairCarrier>("Current");
        if (carrier == null)
        {
          // A missing carrier yields the default pair instead of an exception, for example (null,
          // null) for reference types or (0, 0) for int keys and values.
          return default(KeyValuePair<TKey, TValue>);
        }

        return ProcessCurrent(carrier);
      }
    }
    #endregion

    #region IEnumerator.Current
    object IEnumerator.Current
    {
      get
      {
        // The non-generic read names IEnumerator and expects object, so the as cast turns anything
        // other than a carrier into null.
        KeyValuePairCarrier carrier = InvokePropertyGetOnInterface<IEnumerator, object>("Current") as KeyValuePairCarrier;
        if (carrier == null)
        {
          return null;
        }

        // The typed pair is returned boxed as object.
        return ProcessCurrent(carrier);
      }
    }
    #endregion

    /// <summary>
    /// Resolves the carried key and turns a value passed as an object reference into a local proxy;
    /// any other kind of value is taken as it is carried.
    /// </summary>
    private KeyValuePair<TKey, TValue> ProcessCurrent(KeyValuePairCarrier current)
    {
      // If the resolved key is of another type than TKey, this cast throws.
      TKey key = (TKey) ParameterCarrier.Resolve(current.Key);
      TValue value = default(TValue);
      ParameterCarrier p = current.Value;
      if (p != null)
      {
        if (p.IsObjectReference)
        {
          Messages.ObjectReference or = p.ResolveObjectReference();
          object o = ManagedObjectTable.GetOrAddRemoteObject(or);
          // If the table returns null, value keeps default(TValue) and no cast is attempted.
          if (o != null)
          {
            value = (TValue) o;
          }
        }
        else
        {
          value = (TValue) ParameterCarrier.Resolve(p);
        }
      }

      return new KeyValuePair<TKey, TValue>(key, value);
    }
  }
}
