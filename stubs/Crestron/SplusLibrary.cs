// Stand-in for the Crestron runtime: the SIMPL+ library functions of Crestron.Logos.SplusLibrary that
// a compiled SIMPL+ module calls.
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static int Length(string text) { return text.Length; }

        public static string ItoA(int value) { return value.ToString(); }

        /// <summary>The first run of digits in the text, or 0 when there is none.</summary>
        public static int Atoi(string text)
        {
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]))
                start++;
            int value = 0;
            for (int i = start; i < text.Length && char.IsDigit(text[i]); i++)
                value = value * 10 + (text[i] - '0');
            return value;
        }

        /// <summary>The 1-based element of the input array that fired.</summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args) { return args.ArrayIndex; }
    }
}
