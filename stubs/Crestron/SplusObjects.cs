// Stand-in for the Crestron runtime: the SIMPL+ runtime types of Crestron.Logos.SplusObjects that a
// compiled SIMPL+ module uses, and the calls its host (here example/) makes to load and drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    /// <summary>
    /// A module. Its handlers, waits and main run one at a time, each holding the module's lock from
    /// its start code to ObjectFinallyHandler.
    /// </summary>
    public abstract class SplusObject
    {
        readonly object sync = new object();
        readonly List<Wait> waits = new List<Wait>();
        readonly ManualResetEvent initialized = new ManualResetEvent(false);

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        /// <summary>Tells the host the output and its new value.</summary>
        public event Action<object, string> OutputChanged;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) { }

        public virtual void LogosSplusInitialize() { }

        public virtual void LogosSimplSharpInitialize() { }

        public virtual object FunctionMain(object obj) { return obj; }

        /// <summary>The host says that initialisation is complete.</summary>
        public void InitializationComplete() { initialized.Set(); }

        /// <summary>Whether a wait is pending or running.</summary>
        public bool WaitsPending
        {
            get { lock (sync) return waits.Count > 0; }
        }

        protected void WaitForInitializationComplete() { initialized.WaitOne(); }

        protected void Trace(string format, params object[] args)
        {
            Console.Write(format, args);
        }

        /// <summary>Runs the callback once after the time in hundredths of a second.</summary>
        protected void CreateWait(string name, uint time, WaitFunction callback)
        {
            lock (sync)
                waits.Add(new Wait(this, time, callback));
        }

        internal void RemoveWait(Wait wait)
        {
            lock (sync)
                waits.Remove(wait);
        }

        internal void RaiseOutputChanged(object output, string value)
        {
            var changed = OutputChanged;
            if (changed != null)
                changed(output, value);
        }

        protected SplusExecutionContext SplusThreadStartCode(object eventInfo)
        {
            Monitor.Enter(sync);
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return SplusThreadStartCode(null);
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return SplusThreadStartCode(null);
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.WriteLine("Module exception: " + e.Message);
        }

        protected void ObjectFinallyHandler(object eventInfo = null)
        {
            if (Monitor.IsEntered(sync))
                Monitor.Exit(sync);
        }
    }

    public delegate void WaitFunction(object stateInfo);

    public class Wait
    {
        readonly SplusObject owner;
        readonly Timer timer;

        internal Wait(SplusObject owner, uint time, WaitFunction callback)
        {
            this.owner = owner;
            timer = new Timer(_ => callback(this), null, (int)time * 10, Timeout.Infinite);
        }

        public void RemoveFromList()
        {
            timer.Dispose();
            owner.RemoveWait(this);
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public readonly int ArrayIndex;

        public SignalEventArgs(int arrayIndex) { ArrayIndex = arrayIndex; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool isAsync) { this.handler = handler; }

        internal void Invoke(SignalEventArgs args) { handler(args); }
    }

    public class DigitalInput
    {
        readonly int arrayIndex;

        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint number, SplusObject owner) { }

        public DigitalInput(uint number, uint arrayBase, SplusObject owner) { arrayIndex = (int)(number - arrayBase + 1); }

        /// <summary>The host pushes the input.</summary>
        public void Push()
        {
            // Only the push handlers run here, on the caller's thread, and the input keeps no
            // value and never releases, whereas a Crestron digital input also has a Value and
            // release and change handler lists.
            foreach (var handler in OnDigitalPush)
                handler.Invoke(new SignalEventArgs(arrayIndex));
        }
    }

    public class DigitalOutput
    {
        readonly SplusObject owner;
        ushort value;

        public DigitalOutput(uint number, SplusObject owner) { this.owner = owner; }

        public ushort Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                owner.RaiseOutputChanged(this, value.ToString());
            }
        }
    }

    public class AnalogOutput : DigitalOutput
    {
        public AnalogOutput(uint number, SplusObject owner) : base(number, owner) { }
    }

    /// <summary>Text of at most its declared length; compares by its text.</summary>
    public class CrestronString
    {
        readonly int maxLength;
        string value = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) { this.maxLength = maxLength; }

        public virtual void UpdateValue(string text)
        {
            text = text ?? "";
            value = text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }

        public override string ToString() { return value; }

        public static implicit operator string(CrestronString s) { return ReferenceEquals(s, null) ? null : s.value; }

        public static bool operator ==(CrestronString a, CrestronString b) { return (string)a == (string)b; }

        public static bool operator !=(CrestronString a, CrestronString b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is CrestronString && this == (CrestronString)obj; }

        public override int GetHashCode() { return value.GetHashCode(); }
    }

    public class StringInput : CrestronString
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint number, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner) { }

        /// <summary>The host sets the input's text.</summary>
        public void Change(string text)
        {
            UpdateValue(text);
            foreach (var handler in OnSerialChange)
                handler.Invoke(new SignalEventArgs(0));
        }
    }

    public class StringParameter : CrestronString
    {
        public StringParameter(uint number, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner) { }
    }

    public class UShortParameter
    {
        public ushort Value;

        public UShortParameter(uint number, SplusObject owner) { }
    }

    public class StringOutput
    {
        readonly SplusObject owner;
        string value = "";

        public StringOutput(uint number, SplusObject owner) { this.owner = owner; }

        public void UpdateValue(string text)
        {
            text = text ?? "";
            if (value == text)
                return;
            value = text;
            owner.RaiseOutputChanged(this, text);
        }
    }

    /// <summary>Elements 1 to size.</summary>
    public class InOutArray<T> : IEnumerable<T>
    {
        readonly T[] items;

        public InOutArray(int size, SplusObject owner) { items = new T[size + 1]; }

        public T this[uint index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 1; i < items.Length; i++)
                yield return items[i];
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isStructure, bool isVolatile) { }
    }

    public class SplusStructureBase
    {
        protected readonly SplusObject Owner;

        public SplusStructureBase(SplusObject owner) : this(owner, false) { }

        public SplusStructureBase(SplusObject owner, bool isVolatile) { Owner = owner; }

        /// <summary>The runtime lists the attributed fields for NVRAM; nothing here reads that list.</summary>
        public void PopulateCustomAttributeList(bool isStructure) { }
    }

    public class SocketInfo
    {
        public bool ResolveHostName;

        public SocketInfo(int count, SplusObject owner) { }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName;
    }
}
