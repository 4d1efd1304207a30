// Stand-in for the network parameter library NetParamLibCS, which no package registry serves:
// parameters that mirror one value of the simulation server (see SimulationServer.cs).
using System;
using System.ComponentModel;

namespace NetParamLibCS
{
    public enum ParameterType { DOC, VARIABLE }

    public enum SendBehavior { SEND_CHANGES_ONLY }

    /// <summary>
    /// A client's mirror of one server parameter. Every mirror of the same server parameter shares
    /// its value, and each listener hears every change of it.
    /// </summary>
    public abstract class Parameter
    {
        internal readonly NetClientLib.ServerParameter Server;

        protected Parameter(NetClientLib.ServerParameter server)
        {
            Server = server;
        }

        public void AddValueListener(EventHandler listener)
        {
            Server.Changed += e => listener(this, e);
        }
    }

    public static class ParameterListeners
    {
        /// <summary>
        /// Adds a listener that is told the changed property. An extension method, so that a
        /// handler of plain EventArgs, which would fit either, is taken by the EventHandler form.
        /// </summary>
        public static void AddValueListener(this Parameter parameter, PropertyChangedEventHandler listener)
        {
            parameter.Server.Changed += e => listener(parameter, e);
        }
    }

    public class ParameterDocValue<T> : Parameter
    {
        public ParameterDocValue(NetClientLib.ServerParameter server) : base(server)
        {
        }

        /// <summary>
        /// Setting a value that the server already holds sends nothing.
        /// </summary>
        public T paramValue
        {
            get { return (T)Server.Value; }
            set { Server.Set(value); }
        }
    }

    /// <summary>
    /// A document parameter that also carries events without a value.
    /// </summary>
    public class ParameterDocEventBool : ParameterDocValue<bool>
    {
        public ParameterDocEventBool(NetClientLib.ServerParameter server) : base(server)
        {
        }

        public void TriggerEvent(object sender, EventArgs e)
        {
            Server.Trigger();
        }
    }

    /// <summary>
    /// A variable that the server updates as the simulation runs, such as its time in seconds.
    /// </summary>
    public class ParameterVariableInteger : ParameterDocValue<int>
    {
        public ParameterVariableInteger(NetClientLib.ServerParameter server) : base(server)
        {
        }
    }
}
