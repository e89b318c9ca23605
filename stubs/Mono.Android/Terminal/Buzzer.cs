// Stand-in for the POS terminal's buzzer and LEDs: they keep the beeps asked of them and the lights' states.
using System;
using System.Collections.Generic;
using System.Linq;
using Jvm;

namespace Terminal
{
    public static class Buzzer
    {
        static readonly List<(int Mode, int Milliseconds)> beeps = new List<(int, int)>();
        static DateTime soundingUntil;

        public static IReadOnlyList<(int Mode, int Milliseconds)> Beeps
        {
            get
            {
                lock (beeps)
                {
                    return beeps.ToList();
                }
            }
        }

        public static bool Sounding
        {
            get
            {
                lock (beeps)
                {
                    return DateTime.UtcNow < soundingUntil;
                }
            }
        }

        /// <summary>
        /// No sound is made: the request is recorded, and Sounding stays true for ms milliseconds
        /// from now, where the terminal's buzzer would beep.
        /// </summary>
        internal static void Beep(int mode, int ms)
        {
            lock (beeps)
            {
                beeps.Add((mode, ms));
                soundingUntil = DateTime.UtcNow.AddMilliseconds(ms);
            }
        }

        internal static void Stop()
        {
            lock (beeps)
            {
                soundingUntil = DateTime.MinValue;
            }
        }
    }

    public static class Leds
    {
        public const int Count = 4;

        static readonly bool[] on = new bool[Count];

        public static bool IsOn(int led)
        {
            lock (on)
            {
                return on[led];
            }
        }

        /// <summary>
        /// No light changes; only the flag in the array does.
        /// </summary>
        internal static bool Set(int led, bool value)
        {
            if (led < 0 || led >= Count)
                return false;
            lock (on)
            {
                on[led] = value;
            }
            return true;
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/BuzzerBinder", Extends = "com/albetix/cloudpos/aidl/buzzer/AidlBuzzer$Stub")]
    internal sealed class BuzzerBinder : JStub
    {
        // Modes are Data/BuzzerCode's: 0 normal .. 4 error.
        public bool beep(int mode, int ms)
        {
            if (mode < 0 || mode > 4 || ms <= 0)
                return false;
            Buzzer.Beep(mode, ms);
            return true;
        }

        public bool stopBeep()
        {
            Buzzer.Stop();
            return true;
        }
    }

    [JavaClass("com/albetix/cloudpos/terminal/LedBinder", Extends = "com/albetix/cloudpos/aidl/led/AidlLed$Stub")]
    internal sealed class LedBinder : JStub
    {
        public bool setLed(int led, bool on) => Leds.Set(led, on);
    }
}
