// Stand-in for the hardware server. The server's components (lasers, laser module, ports, spectral
// group, scan job manager...) are handed in by the library's caller, and the library does not
// implement them. This stand-in implements any component interface so that the event sinks can be
// advised on it: it keeps the handlers added to and removed from its events and raises a named
// event with given arguments. Its other members throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZENLELIO.MTB.Api.Stubs
{
    /// <summary>
    /// A stand-in component of the hardware server.
    /// </summary>
    public class HardwareServerStub : DispatchProxy
    {
        private readonly Dictionary<string, Delegate> m_Handlers = new Dictionary<string, Delegate>();

        /// <summary>
        /// Creates a stand-in component that implements the given interface.
        /// </summary>
        public static object Create(Type componentType)
        {
            return DispatchProxy.Create(componentType, typeof(HardwareServerStub));
        }

        /// <summary>
        /// Raises the named event of a stand-in component with the given arguments.
        /// </summary>
        public static void Raise(object component, string eventName, params object[] args)
        {
            Delegate handlers;
            if (((HardwareServerStub)component).m_Handlers.TryGetValue(eventName, out handlers) && handlers != null)
            {
                handlers.DynamicInvoke(args);
            }
        }

        ///<inheritdoc/>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Delegate handlers;
            if (targetMethod.Name.StartsWith("add_"))
            {
                string eventName = targetMethod.Name.Substring(4);
                m_Handlers.TryGetValue(eventName, out handlers);
                m_Handlers[eventName] = Delegate.Combine(handlers, (Delegate)args[0]);
                return null;
            }
            if (targetMethod.Name.StartsWith("remove_"))
            {
                string eventName = targetMethod.Name.Substring(7);
                m_Handlers.TryGetValue(eventName, out handlers);
                m_Handlers[eventName] = Delegate.Remove(handlers, (Delegate)args[0]);
                return null;
            }
            throw new NotSupportedException(targetMethod.Name);
        }
    }
}
