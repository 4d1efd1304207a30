/*
 * Prints how many values SoundPresetEnum has, through EnumHelper, and then each value's name and
 * integer.
 */
using System;
using Legacy;
using UtilLib;

namespace Example
{
    static class UtilLibExample
    {
        public static void Run()
        {
            Console.WriteLine("UtilLib: " + EnumHelper.GetLength<SoundPresetEnum>() + " sound presets");
            foreach (SoundPresetEnum preset in EnumHelper.GetValues<SoundPresetEnum>())
            {
                // The cast prints the underlying number next to the name.
                Console.WriteLine("  " + preset + " = " + (int)preset);
            }
        }
    }
}
