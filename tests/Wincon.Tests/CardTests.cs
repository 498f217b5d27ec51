/*
 * Exercises the Wcon card wrappers. Each test names a card class, a slot and a channel or bit, and
 * compares the result with fixed values that Wcon reports, such as the input word 0xA5C3 on slot
 * 2. Several card classes address the same slot, so a write through one class is read back through
 * another; this shows that they share per-slot state. Each digital output sequence opens with a
 * whole-word write, so its expected read-back follows from that sequence's own steps.
 */
using Xunit;

namespace Wincon.Tests
{
    public class CardTests
    {
        [Fact]
        public void DigitalInputCards_ReadWordsAndBits()
        {
            // i8040 returns the input as a 32-bit unsigned word, hence the u suffix. The 16-bit
            // cards return 0xA5C3 and the 8-bit cards only its low byte 0xC3. Bit 15 is set
            // because the top nibble 0xA is binary 1010.
            Assert.Equal(0xA5C3u, Wcon.i8040.DI_32(2));
            Assert.True(Wcon.i8040.DI_32_Bit(2, 15));
            Assert.Equal(0xA5C3, Wcon.i8051.DI_16(2));
            // 0xC3 is binary 1100 0011, so bit 2 is clear and bit 7 is set.
            Assert.False(Wcon.i8051.DI_16_Bit(2, 2));
            Assert.Equal(0xC3, Wcon.i8052.DI_8(2));
            Assert.True(Wcon.i8052.DI_8_Bit(2, 7));
            Assert.Equal(0xA5C3, Wcon.i8053.DI_16(2));
            // Bit 13 lies in the top nibble 0xA, whose bits 12 to 15 read 0, 1, 0, 1.
            Assert.True(Wcon.i8053.DI_16_Bit(2, 13));
            Assert.Equal(0xC3, Wcon.i8058.DI_8(2));
            // Bit 5 lies in the nibble 0xC of 0xC3, whose bits 4 and 5 are both clear.
            Assert.False(Wcon.i8058.DI_8_Bit(2, 5));
        }

        [Fact]
        public void DigitalOutputCards_BitWriteKeepsTheOtherBits()
        {
            Wcon.i8037.DO_16(2, 0x8001);
            // Setting bit 4 ORs in 0x0010, so 0x8001 becomes 0x8011 while bits 0 and 15 stay set.
            Wcon.i8037.DO_16_Bit(2, 4, true);
            Assert.Equal(0x8011, Wcon.i8037.DigitalOutReadBack(2));
            // 0x80000001 is above int.MaxValue, so the cast needs unchecked. Clearing bit 0 leaves
            // 0x80000000, which is read back as a uint.
            Wcon.i8041.DO_32(2, unchecked((int)0x80000001));
            Wcon.i8041.DO_32_Bit(2, 0, false);
            Assert.Equal(0x80000000u, Wcon.i8041.DigitalOutReadBack(2));
            Wcon.i8057.DO_16(2, 0x00F0);
            // This bit write goes through i8056 after the word was written through i8057. Clearing
            // bit 4 of 0x00F0 gives 0x00E0, so both classes see one output word for slot 2.
            Wcon.i8056.DO_16_Bit(2, 4, false);
            Assert.Equal(0x00E0, Wcon.i8056.DigitalOutReadBack(2));
            Wcon.i8060.DO_8(2, 0x0F);
            // Four 8-bit classes act on one slot: 0x0F with bit 7 set gives 0x8F, and clearing bit
            // 0 then gives 0x8E.
            Wcon.i8064.DO_8_Bit(2, 7, true);
            Wcon.i8065.DO_8_Bit(2, 0, false);
            Assert.Equal(0x8E, Wcon.i8066.DigitalOutReadBack(2));
            Wcon.i8068.DO_8(2, 0x11);
            // Setting bit 1 of 0x11 gives 0x13.
            Wcon.i8069.DO_8_Bit(2, 1, true);
            Assert.Equal(0x13, Wcon.i8068.DigitalOutReadBack(2));
        }

        [Fact]
        public void DigitalInOutCards_WriteReadBackAndRead()
        {
            Wcon.i8042.DIO_DO_16(2, 0x0F00);
            Wcon.i8050.DIO_DO_16_Bit(2, 0, true);
            Assert.Equal(0x0F01, Wcon.i8042.DigitalOutReadBack(2));
            // The outputs now read 0x0F01, yet the inputs still read 0xA5C3, so words written to
            // the slot do not appear on its inputs.
            Assert.Equal(0xA5C3, Wcon.i8050.DI_16(2));
            Assert.True(Wcon.i8042.DI_16_Bit(2, 0));

            Wcon.i8054.DIO_DO_8(2, 0x40);
            Wcon.i8055.DIO_DO_8_Bit(2, 1, true);
            Wcon.i8063.DIO_DO_8_Bit(2, 6, false);
            // 0x40 with bit 1 set gives 0x42, and clearing bit 6 gives 0x02. The 16-bit 0x0F01
            // written above does not show in this 8-bit read-back.
            Assert.Equal(0x02, Wcon.i8077.DigitalOutReadBack(2));
            Assert.Equal(0xC3, Wcon.i8063.DI_8(2));
            Assert.False(Wcon.i8077.DI_8_Bit(2, 2));
        }

        [Fact]
        public void I8024_VoltageAndCurrentRoundTrips()
        {
            Wcon.i8024.Initial(2);
            // After Initial, channel 0 reads back code 0, which is the baseline for the writes
            // below.
            Assert.Equal(0, Wcon.i8024.VoltageHexOutReadBack(2, 0));

            Wcon.i8024.VoltageOut(2, 0, 5f);
            Assert.Equal(12189, Wcon.i8024.VoltageHexOutReadBack(2, 0));
            // A float write is checked both as its integer code and as a float read back within a
            // small tolerance, not as an exact value.
            Assert.Equal(5f, Wcon.i8024.VoltageOutReadBack(2, 0), 0.002f);

            Wcon.i8024.CurrentOut(2, 1, 10f);
            Assert.Equal(12287, Wcon.i8024.CurrentHexOutReadBack(2, 1));
            Assert.Equal(10f, Wcon.i8024.CurrentOutReadBack(2, 1), 0.003f);

            Wcon.i8024.VoltageHexOut(2, 2, 100);
            Wcon.i8024.CurrentHexOut(2, 2, 200);
            // Channel 2 keeps a voltage code and a current code side by side, so writing 200 as
            // current leaves the 100 written as voltage.
            Assert.Equal(100, Wcon.i8024.VoltageHexOutReadBack(2, 2));
            Assert.Equal(200, Wcon.i8024.CurrentHexOutReadBack(2, 2));
        }

        [Fact]
        public void I8017H_ReadsTheChannelAtEachGain()
        {
            // Entry i pairs a full-scale range with an input inside it. Pass i expects that input
            // within one 16-bit step, range/32768, which is about 0.0003 for the 10 range.
            float[] ranges = { 10f, 5f, 2.5f, 1.25f, 20f };
            float[] inputs = { 2.5f, -1.2f, 0.6f, -0.3f, 15f };

            Wcon.i8017H.Initial(0);
            Wcon.i8017H.Set_LED(0, 0xFF);
            for (short gain = 0; gain < 5; gain++)
            {
                // Channel and gain are both set to the loop index, so each pass reads its own
                // input at its own range.
                Wcon.i8017H.Set_Channel_Gain_Mode(0, gain, gain, 0);
                Assert.Equal(inputs[gain], Wcon.i8017H.Get_AD_FValue(gain), ranges[gain] / 32768);
            }
            // The last selection, index 4, stays active after the loop: input 15 on the 20 range,
            // whose code is 15 / 20 × 32768 = 24576.
            Assert.Equal(15f, Wcon.i8017H.Get_AD_IValue(), 20f / 32768);
            Assert.Equal(24576, Wcon.i8017H.Get_AD_HValue());
        }

        [Fact]
        public void I8090_EncodersIndexAndReset()
        {
            Assert.Equal(0, Wcon.i8090.REGISTRATION(1, 4));
            // Only this call returns 1, and the reads below use its first argument, 0.
            Assert.Equal(1, Wcon.i8090.REGISTRATION(0, 3));
            // All the counts below are read only after ENCODER32_ISR has run.
            Wcon.i8090.ENCODER32_ISR(0);
            Assert.Equal(1200, Wcon.i8090.GET_ENCODER32(0, 0));
            // The 16-bit read wraps modulo 65536, so a count of 70000 reads as 70000 − 65536 =
            // 4464.
            Assert.Equal(70000 - 65536, Wcon.i8090.GET_ENCODER(0, 1));
            Assert.Equal(5, Wcon.i8090.GET_INDEX(0));

            // Each reset zeroes only the counter it names, checked through the matching 32-bit or
            // 16-bit read.
            Wcon.i8090.RESET_ENCODER32(0, 0);
            Assert.Equal(0, Wcon.i8090.GET_ENCODER32(0, 0));
            Wcon.i8090.RESET_ENCODER(0, 1);
            Assert.Equal(0, Wcon.i8090.GET_ENCODER(0, 1));
            Wcon.i8090.INIT_CARD(0, 0, 0, 0);
        }

        [Fact]
        public void I8091_AxisRunsUntilStoppedAndLimitsReadTheSwitches()
        {
            Assert.Equal(0, Wcon.i8091.REGISTRATION(3, 3));
            // Only this call returns 1, and every later call uses its first argument, 2.
            Assert.Equal(1, Wcon.i8091.REGISTRATION(2, 4));
            Wcon.i8091.SET_VAR(2, 2, 0, 10, 100);
            Wcon.i8091.SET_SERVO_ON(2, 1, 1);
            // LIMIT_X and LIMIT_Y return the fixed switch bytes 0x34 and 0x12 for this card.
            Assert.Equal(0x34, Wcon.i8091.LIMIT_X(2));
            Assert.Equal(0x12, Wcon.i8091.LIMIT_Y(2));

            Wcon.i8091.LSP_MOVE(2, 0, 1);
            Wcon.i8091.STOP_Y(2);
            Wcon.i8091.LSP_PULSE_MOVE(2, 2, 500);
            // X keeps moving through STOP_Y and the pulse move, and only STOP_X stops it.
            // IS_X_STOP and IS_Y_STOP return 1 for stopped and 0 for moving.
            Assert.Equal(0, Wcon.i8091.IS_X_STOP(2));
            Assert.Equal(1, Wcon.i8091.IS_Y_STOP(2));
            Wcon.i8091.STOP_X(2);
            Assert.Equal(1, Wcon.i8091.IS_X_STOP(2));

            // CSP_MOVE sets Y moving again after the earlier STOP_Y, and STOP_ALL stops it.
            Wcon.i8091.CSP_MOVE(2, 1, 2, 50);
            Assert.Equal(0, Wcon.i8091.IS_Y_STOP(2));
            Wcon.i8091.STOP_ALL(2);
            Assert.Equal(1, Wcon.i8091.IS_Y_STOP(2));
            Wcon.i8091.INTP_LINE(2, 100, 200);
            // INTP_STOP takes no card argument and reports 1 after the line move.
            Assert.Equal(1, Wcon.i8091.INTP_STOP());
        }

        [Fact]
        public void I8080_CountsFrequencyXorAndEeprom()
        {
            uint count;
            ushort overflow;
            float freq;
            short di;
            short hi;
            short lo;

            // InitDriver accepts only slot 5, and every later call uses that slot.
            Assert.Equal(-1, Wcon.i8080.InitDriver(4));
            Assert.Equal(0, Wcon.i8080.InitDriver(5));
            Assert.Equal(0, Wcon.i8080.ReadCntUp(5, 0, out count, out overflow));
            Assert.Equal(300u, count);
            Assert.Equal(0, Wcon.i8080.ReadFreq(5, 0, out freq));
            Assert.Equal(25.5f, freq);
            // Clearing channel 1 brings its up/down count to 0.
            Assert.Equal(0, Wcon.i8080.ClrCnt(5, 1));
            Wcon.i8080.ReadCntUpDown(5, 1, out count, out overflow);
            Assert.Equal(0u, count);

            // With the XOR mask 0x00FF set, the XOR read of the inputs is expected to give 0x000F.
            Assert.Equal(0, Wcon.i8080.SetXorRegister(5, 0x00FF));
            Assert.Equal(0, Wcon.i8080.ReadDiXor(5, out di));
            Assert.Equal(0x000F, di);

            // EEPROM writes return −1 until EepWriteEnable is called and again after
            // EepWriteDisable. The refused 0x56/0x78 therefore never lands, and the read returns
            // 0x12/0x34.
            Assert.Equal(-1, Wcon.i8080.EepWriteWord(5, 4, 0x12, 0x34));
            Wcon.i8080.EepWriteEnable(5);
            Assert.Equal(0, Wcon.i8080.EepWriteWord(5, 4, 0x12, 0x34));
            Wcon.i8080.EepWriteDisable(5);
            Assert.Equal(-1, Wcon.i8080.EepWriteWord(5, 4, 0x56, 0x78));
            Assert.Equal(0, Wcon.i8080.EepReadWord(5, 4, out hi, out lo));
            Assert.Equal(0x12, hi);
            Assert.Equal(0x34, lo);
        }
    }
}
