// Plays the SIMPL program's part: loads the MOBILE_MANAGER module, sets its parameters, starts it in the
// host's order, pushes its inputs by signal name and keeps and prints its outputs. The signal names
// are the module's own field names.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Crestron.Logos.SplusObjects;
using UserModule_MOBILE_MANAGER;

namespace Example
{
    public class Host
    {
        public readonly UserModuleClass_MOBILE_MANAGER Module =
            new UserModuleClass_MOBILE_MANAGER("MOBILE_MANAGER", "S-1", CrestronStringEncoding.eEncodingASCII);

        /// <summary>The last value of each output that has changed, by NAME or NAME[i].</summary>
        public readonly ConcurrentDictionary<string, string> Outputs = new ConcurrentDictionary<string, string>();

        readonly Dictionary<string, object> signals = new Dictionary<string, object>();
        readonly Dictionary<object, string> names = new Dictionary<object, string>();

        /// <summary>Starts the module with NAME=value parameters.</summary>
        public void Start(IEnumerable<string> parameters)
        {
            Module.LogosSplusInitialize();
            foreach (var field in typeof(UserModuleClass_MOBILE_MANAGER).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                var value = field.GetValue(Module);
                if (value is IEnumerable<object> array && !(value is Array))
                {
                    int i = 0;
                    foreach (var element in array)
                        Name(element, $"{field.Name}[{++i}]");
                }
                else if (value is DigitalInput || value is DigitalOutput || value is StringInput || value is StringOutput
                         || value is StringParameter || value is UShortParameter)
                    Name(value, field.Name);
            }
            Module.OutputChanged += (output, value) =>
            {
                Outputs[names[output]] = value;
                Console.WriteLine($"{names[output]} = {value}");
            };

            foreach (var parameter in parameters)
            {
                var pair = parameter.Split('=', 2);
                signals.TryGetValue(pair[0], out var signal);
                if (signal is StringParameter text && pair.Length == 2)
                    text.UpdateValue(pair[1]);
                else if (signal is UShortParameter number && pair.Length == 2)
                    number.Value = ushort.Parse(pair[1]);
                else
                    Console.Error.WriteLine("unknown parameter: " + parameter);
            }

            Module.LogosSimplSharpInitialize();
            var main = new Thread(() => Module.FunctionMain(null));
            main.Start();
            Module.InitializationComplete();
            main.Join();
        }

        /// <summary>NAME pushes a digital input, NAME i element i of an input array, NAME text sets a string input.</summary>
        public void Send(string line)
        {
            var parts = line.Split(' ', 2);
            var rest = parts.Length == 2 ? parts[1] : "";
            if (signals.TryGetValue($"{parts[0]}[{rest}]", out var element) && element is DigitalInput pushed)
                pushed.Push();
            else if (signals.TryGetValue(parts[0], out var signal) && signal is DigitalInput digital)
                digital.Push();
            else if (signal is StringInput text)
                text.Change(rest);
            else
                Console.Error.WriteLine("unknown input: " + parts[0]);
        }

        /// <summary>Returns once no wait of the module is pending.</summary>
        public void WaitIdle()
        {
            while (Module.WaitsPending)
                Thread.Sleep(50);
        }

        void Name(object signal, string name)
        {
            signals[name] = signal;
            names[signal] = name;
        }
    }
}
