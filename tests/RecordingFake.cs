using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace Fdt.Tests
{
    /// <summary>
    /// Answers any interface: records each call, keeps the event handlers, and returns what the
    /// test sets for a member name (a Func of the arguments is called), else a default.
    /// </summary>
    public class RecordingFake : DispatchProxy
    {
        public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();
        public readonly Dictionary<string, object> Returns = new Dictionary<string, object>();
        public readonly Dictionary<string, Delegate> Handlers = new Dictionary<string, Delegate>();

        public static object For(Type fdtInterface)
        {
            return Create(fdtInterface, typeof(RecordingFake));
        }

        public static T For<T>(out RecordingFake fake)
        {
            T wrapped = (T)For(typeof(T));
            fake = (RecordingFake)(object)wrapped;
            return wrapped;
        }

        /// <summary>
        /// Completes a Begin call at once: its callback, the second last argument, gets a
        /// finished IAsyncResult that carries the state, the last argument.
        /// </summary>
        public static IAsyncResult CompleteBegin(object[] args)
        {
            var source = new TaskCompletionSource<object>(args[args.Length - 1]);
            source.SetResult(null);
            ((AsyncCallback)args[args.Length - 2])?.Invoke(source.Task);
            return source.Task;
        }

        public object[] Args(string memberName)
        {
            lock (Calls)
            {
                return Calls.FindLast(call => call.Key == memberName).Value;
            }
        }

        public void Raise(string eventName, params object[] args)
        {
            Handlers.GetValueOrDefault(eventName)?.DynamicInvoke(args);
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            string name = method.Name;
            lock (Calls)
            {
                Calls.Add(new KeyValuePair<string, object[]>(name, args));
            }

            if (name.StartsWith("add_") || name.StartsWith("remove_"))
            {
                string eventName = name.Substring(name.IndexOf('_') + 1);
                Delegate handlers = Handlers.GetValueOrDefault(eventName);
                Handlers[eventName] = name[0] == 'a' ? Delegate.Combine(handlers, (Delegate)args[0]) : Delegate.Remove(handlers, (Delegate)args[0]);
                return null;
            }

            object value;
            if (Returns.TryGetValue(name, out value))
            {
                var answer = value as Func<object[], object>;
                return answer != null ? answer(args) : value;
            }

            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
