/*
 * Checks system calls against rack values other tests rely on, such as the 8017H in slot 0 and
 * type code 0x08 in slot 1. It also covers EEPROM persistence and watchdog timing.
 */
using System.Threading;
using Xunit;

namespace Wincon.Tests
{
    public class SystemTests
    {
        [Fact]
        public void SystemInformation_ComesFromTheRack()
        {
            string text = "";
            ulong serial;

            Assert.Equal(0, Wcon.System.GetNameOfModule(0, ref text));
            Assert.Equal("8017H", text);
            text = "";
            Assert.Equal(-1, Wcon.System.GetNameOfModule(7, ref text));

            text = "";
            Wcon.System.GetOSversion(ref text);
            Assert.Equal("WinCE 5.0 Test", text);
            text = "";
            Wcon.System.GetSDKversion(ref text);
            Assert.Equal("2.3.4", text);

            Assert.Equal(0, Wcon.System.GetSystemSerialNumber(out serial));
            Assert.Equal(0x0123456789ABCDEFUL, serial);

            Assert.Equal(0x08, Wcon.System.GetModuleType(1));
            Assert.Equal(0x1300u, Wcon.System.GetSlotAddr(3));
            // Elapsed ticks across a 50 ms sleep are checked only against a wide 40 to 5000 range,
            // allowing for timer granularity and a slow test host.
            uint ticks = Wcon.System.GetTimeTicks();
            Thread.Sleep(50);
            Assert.InRange(Wcon.System.GetTimeTicks() - ticks, 40u, 5000u);
        }

        [Fact]
        public void Eeprom_KeepsWrittenBytes()
        {
            Wcon.EEPROM.WriteEEP(3, 10, 0x5A);
            Assert.Equal(0x5A, Wcon.EEPROM.ReadEEP(3, 10));
            // A byte that was never written reads 0xFF.
            Assert.Equal(0xFF, Wcon.EEPROM.ReadEEP(3, 11));
        }

        [Fact]
        public void Watchdog_EventAfterPeriodRunsOut_ClearedByClear()
        {
            Wcon.WDT.WatchDogTimeOutType(0);
            Wcon.WDT.EnableWDT(100);
            Wcon.WDT.WatchDogReset();
            Assert.Equal(0, Wcon.WDT.WatchDogSWEven());
            // The 400 ms sleep outlasts the period of 100 with no reset, so the software event is
            // raised, and ClearWDTSWEven brings it back to 0.
            Thread.Sleep(400);
            Assert.Equal(1, Wcon.WDT.WatchDogSWEven());
            Wcon.WDT.ClearWDTSWEven();
            Assert.Equal(0, Wcon.WDT.WatchDogSWEven());
            Wcon.WDT.DisableWDT();

            // The OS watchdog is disabled before its period of 50 runs out, so 200 ms later no
            // event has been raised.
            Wcon.WDT.EnableOSWDT(50);
            Wcon.WDT.DisableOSWDT();
            Thread.Sleep(200);
            Assert.Equal(0, Wcon.WDT.WatchDogSWEven());
        }
    }
}
