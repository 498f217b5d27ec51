/*
 * Checks the 87K module calls on Wcon: module name and configuration, analog and digital inputs,
 * outputs, and counters. Each is compared with fixed values for slots 1, 2 and 6, and slot 7 is
 * left empty. xUnit builds a new instance for each test, so the constructor opens the COM port
 * before every test. That way the test that closes the port cannot break the others.
 */
using Xunit;

namespace Wincon.Tests
{
    public class I87KTests
    {
        public I87KTests()
        {
            Assert.Equal(0, Wcon.i87K_Open_COM());
        }

        [Fact]
        public void ModuleNameAndConfiguration_SetThenRead()
        {
            string name = "";
            byte typeCode;
            byte format;

            Assert.Equal(0, Wcon.i87K_GetModuleName(1, ref name));
            Assert.Equal("87017", name);

            // Reading back proves the configuration is stored. The restore that follows puts back
            // 0x08/0x00, the values DemoTests expects the demo to print for slot 1.
            Assert.Equal(0, Wcon.i87K_SetModuleConfig(1, 0x1A, 0x02));
            Assert.Equal(0, Wcon.i87K_ReadModuleConfig(1, out typeCode, out format));
            Assert.Equal(0x1A, typeCode);
            Assert.Equal(0x02, format);
            Wcon.i87K_SetModuleConfig(1, 0x08, 0x00);

            name = "";
            // A failed name lookup leaves the ref string unchanged.
            Assert.NotEqual(0, Wcon.i87K_GetModuleName(7, ref name));
            Assert.Equal("", name);
        }

        [Fact]
        public void AnalogIn_ValueCodePercentAndAll()
        {
            float value;
            ushort code;
            float[] all = new float[8];

            // Channel 1 reads −2.25 V, the same value as all[1] below.
            Assert.Equal(0, Wcon.i87017.AnalogIn(1, 1, out value));
            Assert.Equal(-2.25f, value);
            Assert.Equal(0, Wcon.i87017.AnalogInHex(1, 1, out code));
            Assert.Equal(0xE333, code); // -7373: -2.25 V of 10 V as a signed 16-bit code
            // FSR is a percentage of full scale: channel 3 holds 9.75 V, and 9.75 of 10 V is 97.5.
            Assert.Equal(0, Wcon.i87017.AnalogInFsr(1, 3, out value));
            Assert.Equal(97.5f, value);
            // AnalogIn_All fills one entry per channel, so the array is sized for the eight values
            // expected.
            Assert.Equal(0, Wcon.i87017.AnalogIn_All(1, 0, all));
            Assert.Equal(new float[] { 1.5f, -2.25f, 0f, 9.75f, 3.3f, -7.5f, 0.125f, 5f }, all);
        }

        [Fact]
        public void DigitalIn_ReadsBitsLatchesAndTheChannelsCounter()
        {
            ushort bits;
            ushort count;
            ushort latch;
            uint bits32;

            Assert.Equal(0, Wcon.i87051.DI_16(2, out bits));
            Assert.Equal(0xA5C3, bits);
            // DI_16 left 0xA5C3 in the buffer's channel word: the read must still reach channel 2
            Assert.Equal(0, Wcon.i87051.DigitalInCounterRead(2, 2, out count));
            Assert.Equal(30, count);
            Assert.Equal(0, Wcon.i87040.DI_32(2, out bits32));
            // i87040 on the same slot keeps its own count, 50 on channel 4.
            Assert.Equal(0, Wcon.i87040.DigitalInCounterRead(2, 4, out count));
            Assert.Equal(50, count);

            // The second argument selects the latch. 1 returns the input word and 0 returns its
            // bitwise complement, 0xA5C3 ^ 0xFFFF = 0x5A3C.
            Assert.Equal(0, Wcon.i87051.DigitalInLatch(2, 1, out latch));
            Assert.Equal(0xA5C3, latch);
            Assert.Equal(0, Wcon.i87051.DigitalInLatch(2, 0, out latch));
            Assert.Equal(0x5A3C, latch);
            Assert.Equal(0, Wcon.i87051.ClearDigitalInLatch(2));

            // Clearing counter 2 zeroes the 30 read above.
            Assert.Equal(0, Wcon.i87051.ClearDigitalInCounter(2, 2));
            Wcon.i87051.DigitalInCounterRead(2, 2, out count);
            Assert.Equal(0, count);
        }

        [Fact]
        public void DigitalOut_WordBitAndReadBack()
        {
            ushort word;
            byte bits;

            Assert.Equal(0, Wcon.i87057.DO_16(2, 0x1234));
            Assert.Equal(0, Wcon.i87057.DigitalOutReadBack(2, out word));
            Assert.Equal(0x1234, word);
            // DO_Bit takes 1 or 0 as the value. 0x1234 with bit 0 set is 0x1235, and clearing bit
            // 4 then gives 0x1225.
            Assert.Equal(0, Wcon.i87057.DO_Bit(2, 0, 1));
            Assert.Equal(0, Wcon.i87057.DO_Bit(2, 4, 0));
            Wcon.i87057.DigitalOutReadBack(2, out word);
            Assert.Equal(0x1225, word);

            Assert.Equal(0, Wcon.i87055.DO_8(2, 0x81));
            // The 8-bit module reads back into a byte.
            Assert.Equal(0, Wcon.i87055.DigitalOutReadBack(2, out bits));
            Assert.Equal(0x81, bits);
        }

        [Fact]
        public void AnalogOut_ReadBackStartUpValueAndStatus()
        {
            float value;
            uint[] status = new uint[2];

            Assert.Equal(0, Wcon.i87024.AnalogOut(6, 1, 4.5f));
            Assert.Equal(0, Wcon.i87024.AnalogOutReadBack(6, 1, out value));
            Assert.Equal(4.5f, value);
            // SetStartUpValue stores the channel's present output, 4.5. Setting the output to 0
            // afterwards leaves the stored start-up value at 4.5.
            Assert.Equal(0, Wcon.i87024.SetStartUpValue(6, 1));
            Wcon.i87024.AnalogOut(6, 1, 0f);
            Assert.Equal(0, Wcon.i87024.ReadStartUpValue(6, 1, out value));
            Assert.Equal(4.5f, value);
            Assert.Equal(0, Wcon.i87024.ReadConfigurationStatus(6, 1, status));
            Assert.Equal(new uint[] { 0x32, 0x00 }, status);
        }

        [Fact]
        public void AnalogOut_ValueCodeAndPercentAgree()
        {
            float value;
            ushort code;

            Assert.Equal(0, Wcon.i87022.AnalogOut(6, 0, 2.5f));
            Assert.Equal(0, Wcon.i87022.AnalogOutReadBackHex(6, 0, out code));
            // 2.5 V is 25 percent of a 10 V full scale, and code 8192 is a quarter of 32768, so
            // value, code and percent agree.
            Assert.Equal(8192, code);
            Assert.Equal(0, Wcon.i87022.AnalogOutReadBackFsr(6, 0, out value));
            Assert.Equal(25f, value);
            Assert.Equal(0, Wcon.i87022.AnalogOutHex(6, 0, 0x4000));
            Assert.Equal(0, Wcon.i87022.AnalogOutReadBackHex(6, 0, out code));
            Assert.Equal(0x4000, code);

            // 16383 is half scale, so it reads back as 5 V within 0.001 to allow for rounding.
            Assert.Equal(0, Wcon.i87026.AnalogOutHex(6, 2, 16383));
            Assert.Equal(0, Wcon.i87026.AnalogOutReadBack(6, 2, out value));
            Assert.Equal(5f, value, 0.001f);
            // −40 percent of the 10 V full scale is −4 V.
            Assert.Equal(0, Wcon.i87026.AnalogOutFsr(6, 3, -40f));
            Wcon.i87026.AnalogOutReadBack(6, 3, out value);
            Assert.Equal(-4f, value, 0.001f);
        }

        [Fact]
        public void Counter_CountFrequencyClearAndStatus()
        {
            uint count;
            uint freq;
            byte overflow;
            byte status;

            Assert.Equal(0, Wcon.i87082.ReadCounter(2, 0, out count));
            Assert.Equal(10u, count);
            // The overload with an overflow output also returns the flag, which is 0 here.
            Assert.Equal(0, Wcon.i87082.ReadCounter(2, 1, out count, out overflow));
            Assert.Equal(20u, count);
            Assert.Equal(0, overflow);
            Assert.Equal(0, Wcon.i87082.ReadFreq(2, 1, out freq));
            Assert.Equal(1000u, freq);

            // Clearing channel 0 zeroes its count of 10.
            Assert.Equal(0, Wcon.i87082.ClearCounter(2, 0));
            Wcon.i87082.ReadCounter(2, 0, out count);
            Assert.Equal(0u, count);

            Assert.Equal(0, Wcon.i87082.SetCounterStatus(2, 1, 3));
            Assert.Equal(0, Wcon.i87082.ReadCounterStatus(2, 1, out status));
            Assert.Equal(3, status);
        }

        [Fact]
        public void Calls_AreRefused_WithComClosedOrSlotEmpty()
        {
            ushort bits;

            // An empty slot is refused while COM is open, and a filled slot is refused once COM is
            // closed. The constructor reopens COM for the next test.
            Assert.NotEqual(0, Wcon.i87051.DI_16(7, out bits));
            Wcon.i87K_Close_COM();
            Assert.NotEqual(0, Wcon.i87051.DI_16(2, out bits));
        }
    }
}
