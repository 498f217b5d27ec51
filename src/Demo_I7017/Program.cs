/*
 * Opens the COM link and reads the chosen slot's module name, type code, data format and eight
 * analog inputs, stopping at the first nonzero return code. The link is closed before either the
 * results or the error code are printed.
 */
using System;
using Wincon;

namespace Demo_I7017
{
    // Demo_I7017 [slot]: reads the name, configuration and 8 inputs of the I-87017 in the slot (1 when none is given).
    public class Program
    {
        public static int Main(string[] args)
        {
            // byte.Parse throws on non-numeric or above-255 input, before the link is opened.
            byte slot = (args.Length > 0) ? byte.Parse(args[0]) : (byte)1;
            string name = "";
            byte typeCode = 0;
            byte format = 0;
            float[] values = new float[8];

            ushort code = Wcon.i87K_Open_COM();
            if (code == 0)
                code = Wcon.i87K_GetModuleName(slot, ref name);
            if (code == 0)
                code = Wcon.i87K_ReadModuleConfig(slot, out typeCode, out format);
            if (code == 0)
                code = Wcon.i87017.AnalogIn_All(slot, format, values);
            // Runs whether or not a step failed, so the reported code is the first failing one.
            Wcon.i87K_Close_COM();

            if (code != 0)
            {
                Console.WriteLine("Error code: " + code);
                // The exit status is 1 on any failure and 0 on success.
                return (1);
            }
            // Trailing null characters left in the name are removed before printing.
            Console.WriteLine("Module: " + name.TrimEnd('\0'));
            Console.WriteLine("Type code: " + typeCode.ToString("X2") + ", data format: " + format.ToString("X2"));
            for (int i = 0; i < values.Length; i++)
                Console.WriteLine("AI" + i + ": " + values[i]);
            return (0);
        }
    }
}
