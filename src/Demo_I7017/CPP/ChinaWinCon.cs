/*
 * Exposes native I/O entry points from WinconSDK.dll, UARTCE.dll and I7000CE.dll as static members
 * of Wcon. Slot-based modules are called straight through, and a few wrappers add conversion, such
 * as i8024 turning levels into raw counts or i8017H scaling raw readings. Each i87xxx wrapper
 * fills the shared static wBuf with port, address, module constant, checksum flag, timeout and
 * per-call fields, calls System.ChangeSlotTo87K for its slot, runs one I7000CE.dll routine, then
 * copies the result out of wBuf or fBuf. Because those arrays and errorCode are shared static
 * state, each call overwrites what the previous one left. i87K_Open_COM opens ComPort, which every
 * serial exchange uses.
 */
using System;
using System.Runtime.InteropServices;

namespace Wincon
{
    /// <summary>
    /// Holds only static members and nested classes. The serial wrappers near the end all share the
    /// static buffers and settings declared after i8080.
    /// </summary>
    public class Wcon
    {
        /// <summary>
        /// Private bindings for the serial path. The UARTCE.dll functions open and close the port
        /// and exchange raw command bytes. The I7000CE.dll functions all take the same four arrays,
        /// with wBuf carrying request fields in and some results back out.
        /// </summary>
        private class I87K
        {
            /// <summary>
            /// Port number, baud rate, data bits, parity and stop bits are passed as single values;
            /// i87K_Open_COM hands the returned code straight back to its caller.
            /// </summary>
            [DllImport("UARTCE.dll")]
                  public static extern ushort Open_Com(byte cPort, uint dwBaudrate, byte cData, byte cParity, byte cStop);

            /// <summary>
            /// Takes the same port number that was opened; i87K_Close_COM passes ComPort, so
            /// opening and closing always refer to one port.
            /// </summary>
            [DllImport("UARTCE.dll")]
                  public static extern ushort Close_Com(byte cPort);


            /// <summary>
            /// Sends the command bytes in szCmd and leaves the reply in szResult, and the callers
            /// end szCmd with a zero byte. The [In, Out] marshaling lets reply bytes written by
            /// native code show up in the managed array. wChksum and wTimeOut come from the
            /// CheckSum and TimeOut fields, and wT is passed by reference.
            /// </summary>
            [DllImport("UARTCE.dll")]
                  public static extern ushort Send_Receive_Cmd(byte cPort, [In, Out] byte[] szCmd,
  [In, Out]byte[] szResult, ushort wTimeOut, ushort wChksum, ref ushort wT);

            /// <summary>
            /// Every I7000CE.dll routine below has this same signature. The wrappers fill wBuf[0]
            /// to wBuf[4] with port, address, the module constant (for example 0x87041), checksum
            /// flag and timeout, and put the per-call data at later indices.
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort DigitalOut_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// Every DO_Bit wrapper gives the bit variant the channel in wBuf[7] and the on/off
            /// level in wBuf[8].
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort DigitalBitOut_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// The wrappers take the input pattern from wBuf[5] after this returns, narrowing it to
            /// the module's width.
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort DigitalIn_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// The wrappers pass a channel in wBuf[5] for counter reads and take the count from
            /// wBuf[7]. Latch reads use the same two indices, with the Low_High selector in
            /// wBuf[5].
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort DigitalInCounterRead_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort ClearDigitalInCounter_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort DigitalInLatch_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort ClearDigitalInLatch_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort DigitalOutReadBack_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// Analog routines exchange values through fBuf. Readings are taken from fBuf[0], or
            /// from the first four or eight entries for the all-channel form, and output levels are
            /// placed in fBuf[0] before the call.
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogIn_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogInAll_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogOut_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// The hex forms use wBuf instead: the raw output value goes in wBuf[7], and the hex
            /// readback is taken from wBuf[9].
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogOutHex_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogOutFsr_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogOutReadBack_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogOutReadBackHex_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogOutReadBackFsr_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// The i87024 wrappers take the configuration status from wBuf[8] and wBuf[9] and the
            /// start-up value from fBuf[0].
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort ReadConfigurationStatus_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort ReadStartUpValue_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort SetStartUpValue_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogInFsr_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort AnalogInHex_87K([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            /// <summary>
            /// Only i87082 uses the counter, frequency and counter-status routines. It reads their
            /// results from wBuf[8] through wBuf[10], and ReadCounter takes a selector value in
            /// wBuf[8].
            /// </summary>
            [DllImport("I7000CE.dll")]
                 public static extern ushort ReadCounter([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort ClearCounter([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort ReadFreq([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort SetCounterStatus([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);

            [DllImport("I7000CE.dll")]
                 public static extern ushort ReadCounterStatus([In, Out]uint[] wBuf, [In, Out]float[] fBuf, [In, Out]byte[] szSend, [In, Out]byte[] szReceive);
        }
        
        /// <summary>
        /// Private bindings reached only through the public classes below. Those classes rename the
        /// bindings per module, and some convert buffers or units.
        /// </summary>
        private class WinconSDK
        {
            /// <summary>
            /// Fills the caller's char array. The System wrappers supply 40 elements and stop
            /// copying at the first zero character.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void GetOSversion([In, Out] char[] lpVersion);

            [DllImport("WinconSDK.dll")]
                 public static extern void GetSDKversion([In, Out] char[] lpVersion);

            /// <summary>
            /// Writes name bytes into string1. System.GetNameOfModule supplies a 10-byte array and
            /// stops at the first zero byte.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern short GetNameOfModule(int slot, byte[] string1);

            /// <summary>
            /// Writes into the supplied byte array. System.GetSystemSerialNumber supplies 8 bytes
            /// and packs them into a ulong.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern short GetSystemSerialNumber(byte[] string1);

            [DllImport("WinconSDK.dll")]
                 public static extern byte IoReadByte(uint address);

            [DllImport("WinconSDK.dll")]
                 public static extern uint GetDIOData32(int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern void WriteDIOData32(int slot, uint dw);

            /// <summary>
            /// The _RB functions return output state as byte, ushort or uint, matching the widths
            /// of the DO_8, DO_16 and DO_32 writes. The DIO_ forms serve the classes that also read
            /// inputs.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern byte DO_8_RB(int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern ushort DO_16_RB(int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern uint DO_32_RB(int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern byte DIO_DO_8_RB(int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern ushort DIO_DO_16_RB(int slot);

            /// <summary>
            /// The _BW output setters take a slot, a bit index and a level and return nothing, so
            /// the public bit writers give the caller no status to check.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8_BW(int slot, int bit, bool data);

            [DllImport("WinconSDK.dll")]
                 public static extern void DO_16_BW(int slot, int bit, bool data);

            [DllImport("WinconSDK.dll")]
                 public static extern void DO_32_BW(int slot, int bit, bool data);

            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_8_BW(int slot, int bit, bool data);

            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_16_BW(int slot, int bit, bool data);

            /// <summary>
            /// Unlike the output _BW functions, the DI_ functions with this suffix read one input
            /// bit and return it as bool, with no separate status.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern bool DI_8_BW(int slot, int bit);

            [DllImport("WinconSDK.dll")]
                 public static extern bool DI_16_BW(int slot, int bit);

            [DllImport("WinconSDK.dll")]
                 public static extern bool DI_32_BW(int slot, int bit);

            /// <summary>
            /// These setup calls take a slot, but the reading binding i8017H.Get_AD_HValue takes
            /// none, so only the slot given here names a module for later readings.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void Init_8017H(int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern void Set_8017H_Channel_Gain_Mode(int slot, int ch, short gain, short mode);

            [DllImport("WinconSDK.dll")]
                 public static extern void Set_8017H_LED(int slot, ushort led);

            /// <summary>
            /// The i8024 bindings take and return raw shorts. i8024.VoltageOut, CurrentOut and
            /// their readbacks convert between these shorts and float levels.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void I8024_Initial(int Slot);

            [DllImport("WinconSDK.dll")]
                 public static extern void I8024_VoltageHexOut(int slot, int ch, short data);

            [DllImport("WinconSDK.dll")]
                 public static extern void I8024_CurrentHexOut(int slot, int ch, short data);

            [DllImport("WinconSDK.dll")]
                 public static extern short I8024_VoltageHexOutReadBack(int slot, int ch);

            [DllImport("WinconSDK.dll")]
                 public static extern short I8024_CurrentHexOutReadBack(int slot, int ch);

            /// <summary>
            /// The cardNo registered here for a slot is what every later i8090 call uses, since
            /// none of them takes a slot.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern byte i8090_REGISTRATION(byte cardNo, int slot);

            /// <summary>
            /// One call sets the three mode bytes x_mode, y_mode and z_mode together.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void i8090_INIT_CARD(byte cardNo, byte x_mode, byte y_mode, byte z_mode);

            /// <summary>
            /// Returns the 16-bit encoder value as ushort. The 32-bit pair below returns int, and
            /// i8090_ENCODER32_ISR takes only a card number.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern ushort i8090_GET_ENCODER(byte cardNo, byte axis);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8090_RESET_ENCODER(byte cardNo, byte axis);

            [DllImport("WinconSDK.dll")]
                 public static extern byte i8090_GET_INDEX(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8090_ENCODER32_ISR(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8090_RESET_ENCODER32(byte cardNo, byte axis);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8090_GET_ENCODER32(byte cardNo, byte axis);

            /// <summary>
            /// Registration ties cardNo to a slot. Every i8091 function below except
            /// i8091_INTP_STOP takes that cardNo, and i8091_INTP_STOP takes no argument at all.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern byte i8091_REGISTRATION(byte cardNo, int slot);

            [DllImport("WinconSDK.dll")]
                 public static extern byte i8091_LIMIT_X(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern byte i8091_LIMIT_Y(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_WAIT_X(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern byte i8091_IS_X_STOP(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_WAIT_Y(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern byte i8091_IS_Y_STOP(byte cardNo);

            /// <summary>
            /// Sets two byte settings and the low and high speeds in one call; the speed values are
            /// ushort, so they range from 0 to 65535.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SET_VAR(byte cardNo, byte set_DDA_cycle, byte set_Acc_Dec, ushort set_Low_Speed, ushort set_High_Speed);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SET_DEFDIR(byte cardNo, byte defdirX, byte defdirY);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SET_MODE(byte cardNo, byte modeX, byte modeY);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SET_SERVO_ON(byte cardNo, byte sonX, byte sonY);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SET_NC(byte cardNo, byte sw);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_STOP_X(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_STOP_Y(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_RESET_SYSTEM(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_STOP_ALL(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_EMG_STOP(byte cardNo);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_LSP_ORG(byte cardNo, byte DIR, byte AXIS);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_HSP_ORG(byte cardNo, byte DIR, byte AXIS);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_LSP_PULSE_MOVE(byte cardNo, byte AXIS, int pulseN);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_HSP_PULSE_MOVE(byte cardNo, byte AXIS, int pulseN);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_LSP_MOVE(byte cardNo, byte DIR, byte AXIS);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_HSP_MOVE(byte cardNo, byte DIR, byte AXIS);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_CSP_MOVE(byte cardNo, byte DIR, byte AXIS, ushort move_speed);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SLOW_DOWN(byte cardNo, byte AXIS);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_SLOW_STOP(byte cardNo, byte AXIS);

            /// <summary>
            /// This form takes short pulse counts, limited to -32768..32767, while i8091_INTP_LINE
            /// and the 02 forms take int coordinates.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_INTP_PULSE(byte cardNo, short Xpulse, short Ypulse);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_INTP_LINE(byte cardNo, int Xpulse, int Ypulse);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_INTP_LINE02(byte cardNo, int x, int y, ushort speed, byte acc_mode);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_INTP_CIRCLE02(byte cardNo, int x, int y, byte dir, ushort speed, byte acc_mode);

            [DllImport("WinconSDK.dll")]
                 public static extern void i8091_INTP_ARC02(byte cardNo, int x, int y, int R, byte dir, ushort speed, byte acc_mode);

            [DllImport("WinconSDK.dll")]
                 public static extern byte i8091_INTP_STOP();

            /// <summary>
            /// Every i8080 function returns an int status, and reads deliver their values through
            /// out parameters. The i8080 wrapper class passes both through unchanged.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_InitDriver(int Slot);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadDiXor(int Slot, out short Di);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadDiXorLp(int Slot, out short Di);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadXorRegister(int Slot, out short XorVal);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_SetXorRegister(int Slot, short XorVal);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_EepWriteEnable(int Slot);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_EepWriteDisable(int Slot);

            /// <summary>
            /// A word is written as separate Hi and Lo shorts at Addr; i8080_EepReadWord returns
            /// them the same way.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_EepWriteWord(int Slot, short Addr, short Hi, short Lo);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_EepReadWord(int Slot, short Addr, out short Hi, out short Lo);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadChannelMode(int Slot, int Channel, out short Mode);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_SetChannelMode(int Slot, int Channel, short Mode);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadFreq(int Slot, int Channel, out float f);

            /// <summary>
            /// The 32-bit count and an overflow word come back separately, so a caller tracking
            /// long runs has to combine them itself.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadCntUp(int Slot, int Channel, out uint Cnt32U, out ushort Overflow);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadCntUpDown(int Slot, int Channel, out uint Cnt32U, out ushort Overflow);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_SetLowPassUs(int Slot, int Channel, ushort Us);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadLowPassUs(int Slot, int Channel, out ushort Us);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ClrCnt(int Slot, int Channel);

            /// <summary>
            /// Reads six shorts in one call, in the same order that i8080_SetFreqConfiguration
            /// takes them.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_ReadFreqConfiguration(int Slot, out short AutoTT, out short AutoVV, out short LowTT, out short LowVV, out short HighTT, out short HighVV);

            [DllImport("WinconSDK.dll")]
                 public static extern int i8080_SetFreqConfiguration(int Slot, short AutoTT, short AutoVV, short LowTT, short LowVV, short HighTT, short HighVV);

            /// <summary>
            /// Takes no slot and returns nothing, unlike the other i8080 calls.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void i8080_AutoScan();

            private char[] lpVersion = new char[40];
            private byte[] string1 = new byte[10];
        }

        /// <summary>
        /// Inside Wcon, the name System refers to this class rather than the namespace, so the
        /// unqualified System.ChangeSlotTo87K calls in the serial wrappers resolve here.
        /// </summary>
        public class System
        {
            /// <summary>
            /// These four are direct bindings with no managed code around them.
            /// </summary>
            [DllImport("WinconSDK.dll")]
			     public static extern short GetModuleType(int slot);

            [DllImport("WinconSDK.dll")]
			     public static extern uint GetTimeTicks();

            [DllImport("WinconSDK.dll")]
			     public static extern uint GetSlotAddr(int slot);

            /// <summary>
            /// Every wrapper that exchanges with a serial module calls this right before its
            /// I7000CE.dll or Send_Receive_Cmd call. The address field is always 0, so this slot
            /// switch is the only thing that tells two modules of the same type apart.
            /// </summary>
            [DllImport("WinconSDK.dll")]
			     public static extern void ChangeSlotTo87K(byte slotNo);

            /// <summary>
            /// Converts the native name bytes to characters one at a time and appends them to
            /// string1. Because it appends rather than assigns, pass an empty string to get the
            /// bare name. The native status is returned unchanged.
            /// </summary>
            public static short GetNameOfModule(int slot, ref string string1)
            {
                short stRet;
                // The 10-byte buffer is the one the loop scans. For example, bytes for "8041"
                // followed by a 0 leave string1 ending in "8041"; with no zero byte, all 10 are
                // taken.
                byte[] b = new byte[10];
                stRet = WinconSDK.GetNameOfModule(slot, b);
                // Each byte becomes one char with the same code, so only single-byte characters
                // come through as written.
                for (int i = 0; i < b.Length && b[i] != 0; i++) string1 += (char)b[i];
                return stRet;
            }

            /// <summary>
            /// Appends characters from a 40-element buffer up to the first zero character, keeping
            /// any text already in string1.
            /// </summary>
            public static void GetOSversion(ref string string1)
            {
                char[] Version = new char[40]; // data buffer
                WinconSDK.GetOSversion(Version);
                // The loop bound stops at 40 characters even if the native side wrote no zero
                // terminator.
                for (int i = 0; i < Version.Length && Version[i] != 0; i++) string1 += Version[i];
            }

            /// <summary>
            /// Works the same way as GetOSversion, with the SDK version buffer.
            /// </summary>
            public static void GetSDKversion(ref string string1)
            {
                char[] Version = new char[40]; // data buffer
                WinconSDK.GetSDKversion(Version);
                for (int i = 0; i < Version.Length && Version[i] != 0; i++) string1 += Version[i];
            }

            /// <summary>
            /// Packs the 8 serial bytes into sn with b[0] as the most significant byte. For
            /// example, bytes 00 00 00 00 00 00 01 02 give 0x0102, which is 258.
            /// </summary>
            public static short GetSystemSerialNumber(out ulong sn)
            {
                short stRet;
                byte[] b = new byte[8];
                stRet = WinconSDK.GetSystemSerialNumber(b);
                // Each mask keeps one shifted byte in its own 8-bit lane. The lanes never overlap,
                // so adding them gives the same result as OR-ing them.
                sn = ((((ulong)b[0]) << 56) & 0xFF00000000000000) +
                     ((((ulong)b[1]) << 48) & 0x00FF000000000000) +
                     ((((ulong)b[2]) << 40) & 0x0000FF0000000000) +
                     ((((ulong)b[3]) << 32) & 0x000000FF00000000) +
                     ((((ulong)b[4]) << 24) & 0x00000000FF000000) +
                     ((((ulong)b[5]) << 16) & 0x0000000000FF0000) +
                     ((((ulong)b[6]) << 8) & 0x000000000000FF00) +
                     ((ulong)b[7] & 0x00000000000000FF);
                // sn has already been computed from the buffer whatever this status is, so callers
                // should check the status before trusting the number.
                return (stRet);
            }
        }

        /// <summary>
        /// Direct bindings with no wrapper code; a byte is addressed by block and offset.
        /// </summary>
        public class EEPROM
        {
            [DllImport("WinconSDK.dll")]
                 public static extern byte ReadEEP(int block, int offset);

            [DllImport("WinconSDK.dll")]
                 public static extern void WriteEEP(int block, int offset, byte ucData);
        }

        /// <summary>
        /// Direct bindings with no wrapper code; EnableWDT and EnableOSWDT pass their msecond count
        /// to the native side unchanged.
        /// </summary>
        public class WDT
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void EnableWDT(uint msecond);

            [DllImport("WinconSDK.dll")]
                 public static extern void DisableWDT();

            [DllImport("WinconSDK.dll")]
                 public static extern void WatchDogReset();

            [DllImport("WinconSDK.dll")]
                 public static extern void EnableOSWDT(uint msecond);

            [DllImport("WinconSDK.dll")]
                 public static extern void DisableOSWDT();

            [DllImport("WinconSDK.dll")]
                 public static extern void ClearWDTSWEven();

            [DllImport("WinconSDK.dll")]
                 public static extern void WatchDogTimeOutType(int type);

            [DllImport("WinconSDK.dll")]
                 public static extern int WatchDogSWEven();
        }

        //Modules
        public class i8040
        {
            /// <summary>
            /// DI_32 reads the whole 32-bit input word in one call; DI_32_Bit reads a single
            /// channel through the shared DI_32_BW binding.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern uint DI_32(int slot);

            /// <summary>
            /// channel is passed as the bit index, so for this 32-bit read it would run from 0 to
            /// 31.
            /// </summary>
            public static bool DI_32_Bit(int slot, int channel)
            {
                return WinconSDK.DI_32_BW(slot, channel);
            }
        }

        /// <summary>
        /// Same pattern for a 16-bit input word: DI_16 binds the word directly, and DI_16_Bit goes
        /// through DI_16_BW.
        /// </summary>
        public class i8051
        {
            [DllImport("WinconSDK.dll")]
                 public static extern ushort DI_16(int slot);

            /// <summary>
            /// The result comes from DI_16_BW for one channel, with no status code.
            /// </summary>
            public static bool DI_16_Bit(int slot, int channel)
            {
                return WinconSDK.DI_16_BW(slot, channel);
            }
        }

        /// <summary>
        /// Same pattern for an 8-bit input byte: DI_8 reads all inputs, and DI_8_Bit reads one
        /// through DI_8_BW.
        /// </summary>
        public class i8052
        {
            [DllImport("WinconSDK.dll")]
                 public static extern byte DI_8(int slot);

            public static bool DI_8_Bit(int slot, int channel)
            {
                return WinconSDK.DI_8_BW(slot, channel);
            }
        }

        /// <summary>
        /// Identical in shape to i8051, and it uses the same DI_16_BW binding for single channels.
        /// </summary>
        public class i8053
        {
            [DllImport("WinconSDK.dll")]
                 public static extern ushort DI_16(int slot);

            public static bool DI_16_Bit(int slot, int channel)
            {
                return WinconSDK.DI_16_BW(slot, channel);
            }
        }

        /// <summary>
        /// Identical in shape to i8052, using DI_8_BW for single channels.
        /// </summary>
        public class i8058
        {
            [DllImport("WinconSDK.dll")]
                 public static extern byte DI_8(int slot);

            public static bool DI_8_Bit(int slot, int channel)
            {
                return WinconSDK.DI_8_BW(slot, channel);
            }
        }

        /// <summary>
        /// A 16-bit output word: DO_16 writes all channels at once, DO_16_Bit changes one, and
        /// DigitalOutReadBack returns what DO_16_RB reports.
        /// </summary>
        public class i8037
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_16(int slot, ushort cdata);

            /// <summary>
            /// Goes through DO_16_BW, which returns nothing, so a failed bit write is not reported
            /// here.
            /// </summary>
            public static void DO_16_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_16_BW(slot, channel, data);
            }

            /// <summary>
            /// The word comes from DO_16_RB, which lets a caller check whether a prior write took
            /// effect.
            /// </summary>
            public static ushort DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_16_RB(slot));
            }
        }

        /// <summary>
        /// A 32-bit output word, with an extra int overload of DO_32 for callers that hold the
        /// pattern in a signed int.
        /// </summary>
        public class i8041
        {
            /// <summary>
            /// The extern takes a uint. A call with a uint argument binds here, and a call with an
            /// int argument picks the overload below.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_32(int slot, uint cdata);
            /// <summary>
            /// Reinterprets the int's bits as a uint, so -1 writes 0xFFFFFFFF and int.MinValue
            /// writes 0x80000000. The high bit set by a negative value is the top output.
            /// </summary>
            public static void DO_32(int slot, int data)
            {
                // The explicit cast is what makes this call bind to the uint extern rather than
                // recurse into this overload.
                DO_32(slot, (uint)data);
            }

            /// <summary>
            /// Goes through DO_32_BW, which takes a 32-bit channel index and returns nothing.
            /// </summary>
            public static void DO_32_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_32_BW(slot, channel, data);
            }

            /// <summary>
            /// Returns DO_32_RB's uint; its bit layout matches the value given to DO_32.
            /// </summary>
            public static uint DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_32_RB(slot));
            }
        }

        /// <summary>
        /// Same 16-bit output shape as i8037, sharing DO_16_BW and DO_16_RB.
        /// </summary>
        public class i8056
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_16(int slot, ushort cdata);

            public static void DO_16_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_16_BW(slot, channel, data);
            }

            public static ushort DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_16_RB(slot));
            }
        }

        /// <summary>
        /// Same 16-bit output shape as i8037 and i8056.
        /// </summary>
        public class i8057
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_16(int slot, ushort cdata);

            public static void DO_16_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_16_BW(slot, channel, data);
            }

            public static ushort DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_16_RB(slot));
            }
        }

        /// <summary>
        /// An 8-bit output byte: DO_8 writes all channels, DO_8_Bit changes one through DO_8_BW,
        /// and DigitalOutReadBack returns DO_8_RB's byte.
        /// </summary>
        public class i8060
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8(int slot, byte cdata);

            public static void DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_8_RB(slot));
            }
        }

        /// <summary>
        /// Same 8-bit output shape as i8060.
        /// </summary>
        public class i8064
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8(int slot, byte cdata);

            public static void DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_8_RB(slot));
            }
        }

        /// <summary>
        /// Same 8-bit output shape as i8060 and i8064.
        /// </summary>
        public class i8065
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8(int slot, byte cdata);

            public static void DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_8_RB(slot));
            }
        }

        /// <summary>
        /// Same 8-bit output shape as i8060.
        /// </summary>
        public class i8066
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8(int slot, byte cdata);

            public static void DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_8_RB(slot));
            }
        }

        /// <summary>
        /// Same 8-bit output shape as i8060.
        /// </summary>
        public class i8068
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8(int slot, byte cdata);

            public static void DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_8_RB(slot));
            }
        }

        /// <summary>
        /// Same 8-bit output shape as i8060.
        /// </summary>
        public class i8069
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DO_8(int slot, byte cdata);

            public static void DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DO_8_RB(slot));
            }
        }

        /// <summary>
        /// A module with both a 16-bit output word and a 16-bit input word. Outputs go through the
        /// DIO_ bindings, inputs through DI_16 and DI_16_BW.
        /// </summary>
        public class i8042
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_16(int slot, ushort data);

            [DllImport("WinconSDK.dll")]
                 public static extern ushort DI_16(int slot);

            /// <summary>
            /// Uses DIO_DO_16_BW rather than DO_16_BW, matching the DIO_DO_16 word write above.
            /// </summary>
            public static void DIO_DO_16_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DIO_DO_16_BW(slot, channel, data);
            }

            /// <summary>
            /// Reads the outputs back through DIO_DO_16_RB, the readback paired with the DIO_
            /// writes.
            /// </summary>
            public static ushort DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DIO_DO_16_RB(slot));
            }

            /// <summary>
            /// Reads an input bit; this does not see the output bits set above.
            /// </summary>
            public static bool DI_16_Bit(int slot, int channel)
            {
                return WinconSDK.DI_16_BW(slot, channel);
            }
        }

        /// <summary>
        /// Same output-and-input shape as i8042, with the same bindings.
        /// </summary>
        public class i8050
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_16(int slot, ushort data);

            [DllImport("WinconSDK.dll")]
                 public static extern ushort DI_16(int slot);

            public static void DIO_DO_16_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DIO_DO_16_BW(slot, channel, data);
            }

            public static ushort DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DIO_DO_16_RB(slot));
            }

            public static bool DI_16_Bit(int slot, int channel)
            {
                return WinconSDK.DI_16_BW(slot, channel);
            }
        }

        /// <summary>
        /// The 8-bit form of the combined shape: DIO_DO_8 and DIO_DO_8_BW write outputs,
        /// DIO_DO_8_RB reads them back, and DI_8 and DI_8_BW read inputs.
        /// </summary>
        public class i8054
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_8(int slot, byte data);

            [DllImport("WinconSDK.dll")]
                 public static extern byte DI_8(int slot);

            /// <summary>
            /// Goes through DIO_DO_8_BW, which returns nothing.
            /// </summary>
            public static void DIO_DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DIO_DO_8_BW(slot, channel, data);
            }

            /// <summary>
            /// Returns DIO_DO_8_RB's byte, which reflects the outputs rather than the inputs.
            /// </summary>
            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DIO_DO_8_RB(slot));
            }

            public static bool DI_8_Bit(int slot, int channel)
            {
                return WinconSDK.DI_8_BW(slot, channel);
            }
        }

        /// <summary>
        /// Same 8-bit combined shape as i8054.
        /// </summary>
        public class i8055
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_8(int slot, byte data);

            [DllImport("WinconSDK.dll")]
                 public static extern byte DI_8(int slot);

            public static void DIO_DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DIO_DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DIO_DO_8_RB(slot));
            }

            public static bool DI_8_Bit(int slot, int channel)
            {
                return WinconSDK.DI_8_BW(slot, channel);
            }
        }

        /// <summary>
        /// Same 8-bit combined shape as i8054.
        /// </summary>
        public class i8063
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_8(int slot, byte data);

            [DllImport("WinconSDK.dll")]
                 public static extern byte DI_8(int slot);

            public static void DIO_DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DIO_DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DIO_DO_8_RB(slot));
            }

            public static bool DI_8_Bit(int slot, int channel)
            {
                return WinconSDK.DI_8_BW(slot, channel);
            }
        }

        /// <summary>
        /// Same 8-bit combined shape as i8054.
        /// </summary>
        public class i8077
        {
            [DllImport("WinconSDK.dll")]
                 public static extern void DIO_DO_8(int slot, byte data);

            [DllImport("WinconSDK.dll")]
                 public static extern byte DI_8(int slot);

            public static void DIO_DO_8_Bit(int slot, int channel, bool data)
            {
                WinconSDK.DIO_DO_8_BW(slot, channel, data);
            }

            public static byte DigitalOutReadBack(int slot)
            {
                return (WinconSDK.DIO_DO_8_RB(slot));
            }

            public static bool DI_8_Bit(int slot, int channel)
            {
                return WinconSDK.DI_8_BW(slot, channel);
            }
        }

        /// <summary>
        /// Besides plain pass-throughs of the raw hex calls, this converts float levels to and from
        /// the shorts the native i8024 functions use. Voltage uses a 10.26 offset and a 798.78107
        /// scale, and current uses a centre of 8192 with 8191 steps per 20.
        /// </summary>
        public class i8024
        {
            /// <summary>
            /// Passes Slot through to I8024_Initial; the later calls in this class take slot and ch
            /// but do not repeat this setup.
            /// </summary>
            public static void Initial(int Slot)
            {
                WinconSDK.I8024_Initial(Slot);
            }

            /// <summary>
            /// Sends data unchanged; it is the same raw short that VoltageOut computes from a float
            /// level.
            /// </summary>
            public static void VoltageHexOut(int slot, int ch, short data)
            {
                WinconSDK.I8024_VoltageHexOut(slot, ch, data);
            }

            public static void CurrentHexOut(int slot, int ch, short data)
            {
                WinconSDK.I8024_CurrentHexOut(slot, ch, data);
            }

            /// <summary>
            /// Returns the raw short; VoltageOutReadBack turns the same value back into a level.
            /// </summary>
            public static short VoltageHexOutReadBack(int slot, int ch)
            {
                return (WinconSDK.I8024_VoltageHexOutReadBack(slot, ch));
            }

            public static short CurrentHexOutReadBack(int slot, int ch)
            {
                return (WinconSDK.I8024_CurrentHexOutReadBack(slot, ch));
            }

            /// <summary>
            /// Converts a level to counts by adding 10.26 and multiplying by 798.78107, and the
            /// cast to short cuts off the fraction. For example, 0 gives 8195.49, sent as 8195; 10
            /// gives 16183.3, sent as 16183; -10 gives 207.68, sent as 207.
            /// </summary>
            public static void VoltageOut(int slot, int ch, float data)
            {
                // The result has to fit a short, so the level must stay below about 30.76 (32767 /
                // 798.78107 - 10.26) to keep this mapping.
                WinconSDK.I8024_VoltageHexOut(slot, ch, ((short)((data + 10.26f) * 798.78107f)));
            }

            /// <summary>
            /// Maps the level so that 0 gives 8192 and each 20 of input moves 8191 counts. For
            /// example, 20 gives 16383, -20 gives 1, and 10 gives 12287.5, sent as 12287.
            /// </summary>
            public static void CurrentOut(int slot, int ch, float data)
            {
                // The division by 20 runs first, then the scale, then the cast to short drops the
                // fraction.
                WinconSDK.I8024_CurrentHexOut(slot, ch, ((short)(8192f + (data / 20f) * 8191f)));
            }

            /// <summary>
            /// Inverts VoltageOut's mapping on the read-back short. For example, 8195 gives
            /// 10.259385 - 10.26, about -0.0006, so truncation in VoltageOut shows up as a small
            /// offset here.
            /// </summary>
            public static float VoltageOutReadBack(int slot, int ch)
            {
                short n = WinconSDK.I8024_VoltageHexOutReadBack(slot, ch);
                // Division by 798.78107 comes first, then the offset is removed, which mirrors the
                // order of VoltageOut.
                return ((n / 798.78107f) - 10.26f);
            }

            /// <summary>
            /// Inverts CurrentOut's mapping. For example, 12287 gives (12287 - 8192) / 8191 * 20,
            /// about 9.9988, and 8192 gives exactly 0.
            /// </summary>
            public static float CurrentOutReadBack(int slot, int ch)
            {
                short n = WinconSDK.I8024_CurrentHexOutReadBack(slot, ch);
                // n is widened to float before 8192 is subtracted, so the result can go negative
                // without wrapping.
                return (((n - 8192f) / 8191f) * 20);
            }
        }

        /// <summary>
        /// Setup calls take a slot, and readings come from Get_AD_HValue, which takes none. The
        /// float helpers scale the signed raw reading by 1/32768 and then by a range factor.
        /// </summary>
        public class i8017H
        {
            /// <summary>
            /// Returns the latest raw signed reading, with no slot or channel argument; both float
            /// helpers below call it.
            /// </summary>
            [DllImport("WinconSDK.dll")]
                 public static extern short Get_AD_HValue();

            /// <summary>
            /// Runs before the channel, gain and mode settings, which are sent per slot.
            /// </summary>
            public static void Initial(int slot)
            {
                WinconSDK.Init_8017H(slot);
            }

            /// <summary>
            /// gain and mode go to the module unchanged. Get_AD_FValue has to be given the same
            /// gain number for its scaling to match.
            /// </summary>
            public static void Set_Channel_Gain_Mode(int slot, int ch, short gain, short mode)
            {
                WinconSDK.Set_8017H_Channel_Gain_Mode(slot, ch, gain, mode);
            }

            public static void Set_LED(int slot, ushort led)
            {
                WinconSDK.Set_8017H_LED(slot, led);
            }

            /// <summary>
            /// Normalises the raw reading to the range -1..1 and multiplies it by the factor for
            /// gain. The gain here only picks the factor and is never sent to the module.
            /// </summary>
            public static float Get_AD_FValue(int gain)
            {
                float value;
                // The reading is a signed short, so negative inputs stay negative through the
                // division.
                short n = Get_AD_HValue();
                // Dividing by 32768 maps -32768 to -1 and 32767 to just under 1. For example,
                // 16384 becomes 0.5.
                value = n / 32768.0f;

                // Gains 0 to 4 select factors of 10, 5, 2.5, 1.25 and 20, so 0.5 at gain 1 gives
                // 2.5. Any other gain leaves the normalised value unscaled.
                switch (gain)
                {
                    case 0:
                        value *= 10;
                        break;
                    case 1:
                        value *= 5;
                        break;
                    case 2:
                        value *= 2.5f;
                        break;
                    case 3:
                        value *= 1.25f;
                        break;
                    case 4:
                        value *= 20;
                        break;
                }

                return value;
            }

            /// <summary>
            /// Always applies the factor 20 used for gain 4 in Get_AD_FValue. For example, a raw
            /// 8192 is 0.25 after normalising and 5 after scaling.
            /// </summary>
            public static float Get_AD_IValue()
            {
                float value;
                short n = Get_AD_HValue();
                value = n / 32768.0f;
                value *= 20;
                return value;
            }
        }

        /// <summary>
        /// Thin pass-throughs to the i8090_ bindings. REGISTRATION ties a cardNo to a slot, and
        /// every other member is addressed by that cardNo alone, so it must be registered first.
        /// </summary>
        public class i8090
        {
            /// <summary>
            /// The byte returned by registration is handed back unchanged for the caller to check.
            /// </summary>
            public static byte REGISTRATION(byte cardNo, int slot)
            {
                return (WinconSDK.i8090_REGISTRATION(cardNo, slot));
            }

            public static void INIT_CARD(byte cardNo, byte x_mode, byte y_mode, byte z_mode)
            {
                WinconSDK.i8090_INIT_CARD(cardNo, x_mode, y_mode, z_mode);
            }

            /// <summary>
            /// The 16-bit reading is a ushort. The 32-bit path uses ENCODER32_ISR, RESET_ENCODER32
            /// and GET_ENCODER32 instead.
            /// </summary>
            public static ushort GET_ENCODER(byte cardNo, byte axis)
            {
                return (WinconSDK.i8090_GET_ENCODER(cardNo, axis));
            }

            public static void RESET_ENCODER(byte cardNo, byte axis)
            {
                WinconSDK.i8090_RESET_ENCODER(cardNo, axis);
            }

            public static byte GET_INDEX(byte cardNo)
            {
                return (WinconSDK.i8090_GET_INDEX(cardNo));
            }

            /// <summary>
            /// Takes only a card number; GET_ENCODER32 and RESET_ENCODER32 are the 32-bit
            /// counterparts of the 16-bit calls.
            /// </summary>
            public static void ENCODER32_ISR(byte cardNo)
            {
                WinconSDK.i8090_ENCODER32_ISR(cardNo);
            }

            public static void RESET_ENCODER32(byte cardNo, byte axis)
            {
                WinconSDK.i8090_RESET_ENCODER32(cardNo, axis);
            }

            /// <summary>
            /// Returns a signed int, unlike the unsigned 16-bit GET_ENCODER, so 32-bit positions
            /// can go negative.
            /// </summary>
            public static int GET_ENCODER32(byte cardNo, byte axis)
            {
                return (WinconSDK.i8090_GET_ENCODER32(cardNo, axis));
            }
        }

        /// <summary>
        /// Thin pass-throughs to the i8091_ bindings. REGISTRATION maps a cardNo to a slot, and
        /// every later call except INTP_STOP takes that cardNo.
        /// </summary>
        public class i8091
        {
            /// <summary>
            /// The returned byte is passed back unchanged.
            /// </summary>
            public static byte REGISTRATION(byte cardNo, int slot)
            {
                return (WinconSDK.i8091_REGISTRATION(cardNo, slot));
            }

            public static byte LIMIT_X(byte cardNo)
            {
                return (WinconSDK.i8091_LIMIT_X(cardNo));
            }

            public static byte LIMIT_Y(byte cardNo)
            {
                return (WinconSDK.i8091_LIMIT_Y(cardNo));
            }

            /// <summary>
            /// Returns nothing; IS_X_STOP is the call that returns a byte to test.
            /// </summary>
            public static void WAIT_X(byte cardNo)
            {
                WinconSDK.i8091_WAIT_X(cardNo);
            }

            /// <summary>
            /// Returns the native byte unchanged, for polling instead of the WAIT_X call.
            /// </summary>
            public static byte IS_X_STOP(byte cardNo)
            {
                return (WinconSDK.i8091_IS_X_STOP(cardNo));
            }

            public static void WAIT_Y(byte cardNo)
            {
                WinconSDK.i8091_WAIT_Y(cardNo);
            }

            public static byte IS_Y_STOP(byte cardNo)
            {
                return (WinconSDK.i8091_IS_Y_STOP(cardNo));
            }

            /// <summary>
            /// All four settings go to the card in one call; the speeds are ushort, so 0 to 65535.
            /// </summary>
            public static void SET_VAR(byte cardNo, byte set_DDA_cycle, byte set_Acc_Dec, ushort set_Low_Speed, ushort set_High_Speed)
            {
                WinconSDK.i8091_SET_VAR(cardNo, set_DDA_cycle, set_Acc_Dec, set_Low_Speed, set_High_Speed);
            }

            public static void SET_DEFDIR(byte cardNo, byte defdirX, byte defdirY)
            {
                WinconSDK.i8091_SET_DEFDIR(cardNo, defdirX, defdirY);
            }

            public static void SET_MODE(byte cardNo, byte modeX, byte modeY)
            {
                WinconSDK.i8091_SET_MODE(cardNo, modeX, modeY);
            }

            public static void SET_SERVO_ON(byte cardNo, byte sonX, byte sonY)
            {
                WinconSDK.i8091_SET_SERVO_ON(cardNo, sonX, sonY);
            }

            public static void SET_NC(byte cardNo, byte sw)
            {
                WinconSDK.i8091_SET_NC(cardNo, sw);
            }

            public static void STOP_X(byte cardNo)
            {
                WinconSDK.i8091_STOP_X(cardNo);
            }

            public static void STOP_Y(byte cardNo)
            {
                WinconSDK.i8091_STOP_Y(cardNo);
            }

            public static void RESET_SYSTEM(byte cardNo)
            {
                WinconSDK.i8091_RESET_SYSTEM(cardNo);
            }

            public static void STOP_ALL(byte cardNo)
            {
                WinconSDK.i8091_STOP_ALL(cardNo);
            }

            /// <summary>
            /// Takes only cardNo, like STOP_ALL, so it applies to the whole card rather than one
            /// axis.
            /// </summary>
            public static void EMG_STOP(byte cardNo)
            {
                WinconSDK.i8091_EMG_STOP(cardNo);
            }

            public static void LSP_ORG(byte cardNo, byte DIR, byte AXIS)
            {
                WinconSDK.i8091_LSP_ORG(cardNo, DIR, AXIS);
            }

            public static void HSP_ORG(byte cardNo, byte DIR, byte AXIS)
            {
                WinconSDK.i8091_HSP_ORG(cardNo, DIR, AXIS);
            }

            /// <summary>
            /// pulseN is an int, so the count is signed.
            /// </summary>
            public static void LSP_PULSE_MOVE(byte cardNo, byte AXIS, int pulseN)
            {
                WinconSDK.i8091_LSP_PULSE_MOVE(cardNo, AXIS, pulseN);
            }

            public static void HSP_PULSE_MOVE(byte cardNo, byte AXIS, int pulseN)
            {
                WinconSDK.i8091_HSP_PULSE_MOVE(cardNo, AXIS, pulseN);
            }

            public static void LSP_MOVE(byte cardNo, byte DIR, byte AXIS)
            {
                WinconSDK.i8091_LSP_MOVE(cardNo, DIR, AXIS);
            }

            public static void HSP_MOVE(byte cardNo, byte DIR, byte AXIS)
            {
                WinconSDK.i8091_HSP_MOVE(cardNo, DIR, AXIS);
            }

            public static void CSP_MOVE(byte cardNo, byte DIR, byte AXIS, ushort move_speed)
            {
                WinconSDK.i8091_CSP_MOVE(cardNo, DIR, AXIS, move_speed);
            }

            public static void SLOW_DOWN(byte cardNo, byte AXIS)
            {
                WinconSDK.i8091_SLOW_DOWN(cardNo, AXIS);
            }

            public static void SLOW_STOP(byte cardNo, byte AXIS)
            {
                WinconSDK.i8091_SLOW_STOP(cardNo, AXIS);
            }

            /// <summary>
            /// Narrower than INTP_LINE: the pulse counts are short, limited to -32768..32767.
            /// </summary>
            public static void INTP_PULSE(byte cardNo, short Xpulse, short Ypulse)
            {
                WinconSDK.i8091_INTP_PULSE(cardNo, Xpulse, Ypulse);
            }

            /// <summary>
            /// Takes int pulse counts, so it reaches beyond the short range of INTP_PULSE.
            /// </summary>
            public static void INTP_LINE(byte cardNo, int Xpulse, int Ypulse)
            {
                WinconSDK.i8091_INTP_LINE(cardNo, Xpulse, Ypulse);
            }

            public static void INTP_LINE02(byte cardNo, int x, int y, ushort speed, byte acc_mode)
            {
                WinconSDK.i8091_INTP_LINE02(cardNo, x, y, speed, acc_mode);
            }

            public static void INTP_CIRCLE02(byte cardNo, int x, int y, byte dir, ushort speed, byte acc_mode)
            {
                WinconSDK.i8091_INTP_CIRCLE02(cardNo, x, y, dir, speed, acc_mode);
            }

            public static void INTP_ARC02(byte cardNo, int x, int y, int R, byte dir, ushort speed, byte acc_mode)
            {
                WinconSDK.i8091_INTP_ARC02(cardNo, x, y, R, dir, speed, acc_mode);
            }

            /// <summary>
            /// Takes no card number, unlike every other member of this class.
            /// </summary>
            public static byte INTP_STOP()
            {
                return (WinconSDK.i8091_INTP_STOP());
            }
        }

        /// <summary>
        /// Thin pass-throughs to the i8080_ bindings. Each returns the native int status, and each
        /// read delivers its values through out parameters.
        /// </summary>
        public class i8080
        {
            /// <summary>
            /// Only Slot is given here; the other members also take Slot, and most take a Channel
            /// too.
            /// </summary>
            public static int InitDriver(int Slot)
            {
                return (WinconSDK.i8080_InitDriver(Slot));
            }

            /// <summary>
            /// Di is written by the native call through the out parameter; the XorLp form below has
            /// the same shape.
            /// </summary>
            public static int ReadDiXor(int Slot, out short Di)
            {
                return (WinconSDK.i8080_ReadDiXor(Slot, out Di));
            }

            public static int ReadDiXorLp(int Slot, out short Di)
            {
                return (WinconSDK.i8080_ReadDiXorLp(Slot, out Di));
            }

            public static int ReadXorRegister(int Slot, out short XorVal)
            {
                return (WinconSDK.i8080_ReadXorRegister(Slot, out XorVal));
            }

            public static int SetXorRegister(int Slot, short XorVal)
            {
                return (WinconSDK.i8080_SetXorRegister(Slot, XorVal));
            }

            public static int EepWriteEnable(int Slot)
            {
                return (WinconSDK.i8080_EepWriteEnable(Slot));
            }

            public static int EepWriteDisable(int Slot)
            {
                return (WinconSDK.i8080_EepWriteDisable(Slot));
            }

            /// <summary>
            /// The word is split into Hi and Lo shorts. EepWriteEnable and EepWriteDisable are
            /// separate calls that take only the slot.
            /// </summary>
            public static int EepWriteWord(int Slot, short Addr, short Hi, short Lo)
            {
                return (WinconSDK.i8080_EepWriteWord(Slot, Addr, Hi, Lo));
            }

            /// <summary>
            /// Hi and Lo come back in the same split form that EepWriteWord takes.
            /// </summary>
            public static int EepReadWord(int Slot, short Addr, out short Hi, out short Lo)
            {
                return (WinconSDK.i8080_EepReadWord(Slot, Addr, out Hi, out Lo));
            }

            public static int ReadChannelMode(int Slot, int Channel, out short Mode)
            {
                return (WinconSDK.i8080_ReadChannelMode(Slot, Channel, out Mode));
            }

            public static int SetChannelMode(int Slot, int Channel, short Mode)
            {
                return (WinconSDK.i8080_SetChannelMode(Slot, Channel, Mode));
            }

            public static int ReadFreq(int Slot, int Channel, out float f)
            {
                return (WinconSDK.i8080_ReadFreq(Slot, Channel, out f));
            }

            /// <summary>
            /// Cnt32U holds the 32-bit count and Overflow a separate ushort, both as out
            /// parameters, so each call returns three values.
            /// </summary>
            public static int ReadCntUp(int Slot, int Channel, out uint Cnt32U, out ushort Overflow)
            {
                return (WinconSDK.i8080_ReadCntUp(Slot, Channel, out Cnt32U, out Overflow));
            }

            public static int ReadCntUpDown(int Slot, int Channel, out uint Cnt32U, out ushort Overflow)
            {
                return (WinconSDK.i8080_ReadCntUpDown(Slot, Channel, out Cnt32U, out Overflow));
            }

            public static int SetLowPassUs(int Slot, int Channel, ushort Us)
            {
                return (WinconSDK.i8080_SetLowPassUs(Slot, Channel, Us));
            }

            public static int ReadLowPassUs(int Slot, int Channel, out ushort Us)
            {
                return (WinconSDK.i8080_ReadLowPassUs(Slot, Channel, out Us));
            }

            public static int ClrCnt(int Slot, int Channel)
            {
                return (WinconSDK.i8080_ClrCnt(Slot, Channel));
            }

            /// <summary>
            /// The six values come back in the same order SetFreqConfiguration takes them, so a
            /// read, change and write can pass them straight through.
            /// </summary>
            public static int ReadFreqConfiguration(int Slot, out short AutoTT, out short AutoVV, out short LowTT, out short LowVV, out short HighTT, out short HighVV)
            {
                return (WinconSDK.i8080_ReadFreqConfiguration(Slot, out AutoTT, out AutoVV, out LowTT, out LowVV, out HighTT, out HighVV));
            }

            public static int SetFreqConfiguration(int Slot, short AutoTT, short AutoVV, short LowTT, short LowVV, short HighTT, short HighVV)
            {
                return (WinconSDK.i8080_SetFreqConfiguration(Slot, AutoTT, AutoVV, LowTT, LowVV, HighTT, HighVV));
            }

            /// <summary>
            /// Takes no slot, unlike every other i8080 member.
            /// </summary>
            public static void AutoScan()
            {
                WinconSDK.i8080_AutoScan();
            }
        }
        
        /// <summary>
        /// Shared request and result block for every i87xxx wrapper, with 12 entries. Indices 0 to
        /// 4 hold port, address, module constant, checksum flag and timeout; 5, 7 and 8 carry
        /// channel or data; and results come back in 5, 7, 8, 9 or 10.
        /// </summary>
        private static uint[] wBuf = new uint[12];
        /// <summary>
        /// Shared float block, with 12 entries: analog outputs place their level in fBuf[0], and
        /// analog reads take results from fBuf[0] or its first four or eight entries.
        /// </summary>
        private static float[] fBuf = new float[12];

        /// <summary>
        /// Command bytes for Send_Receive_Cmd, with room for 80 bytes. Each command ends with a
        /// zero byte, and the I7000CE.dll routines are also handed this array.
        /// </summary>
        private static byte[] szSend = new byte[80];
        /// <summary>
        /// Reply bytes from Send_Receive_Cmd. Because the array is shared, a later exchange
        /// replaces whatever an earlier one left here.
        /// </summary>
        private static byte[] szReceive = new byte[80];
        /// <summary>
        /// Holds the status of the latest wrapper call. The module-config methods declare their own
        /// local errorCode, so they leave this field as it was.
        /// </summary>
        private static ushort errorCode;

        /// <summary>
        /// The serial port number used by every open, close and exchange. Nothing here reassigns it
        /// after initialisation.
        /// </summary>
        private static byte ComPort = 1;
        /// <summary>
        /// Stays 0 for every call, so modules are told apart only by System.ChangeSlotTo87K.
        /// </summary>
        private static byte address = 0;
        /// <summary>
        /// Passed as the checksum flag to every exchange; nothing here changes it from 0.
        /// </summary>
        private static byte CheckSum = 0;
        /// <summary>
        /// The timeout value given to every exchange in wBuf[4] or wTimeOut; nothing here changes
        /// it.
        /// </summary>
        private static ushort TimeOut = 100;

        /// <summary>
        /// Opens ComPort with baud 115200, 8 data bits, parity 0 and 1 stop bit, and returns
        /// Open_Com's code unchanged.
        /// </summary>
        public static ushort i87K_Open_COM()
        { 
            return (I87K.Open_Com(ComPort, 115200, 8, 0, 1));
        }

        /// <summary>
        /// Closes the same ComPort that i87K_Open_COM opened.
        /// </summary>
        public static ushort i87K_Close_COM()
        {
            return (I87K.Close_Com(ComPort));
        }

        /// <summary>
        /// Sends a name query to the module in slot and appends reply characters to ModuleName only
        /// when the exchange returns 0. ModuleName is appended to, not replaced, so pass an empty
        /// string.
        /// </summary>
        public static ushort i87K_GetModuleName(byte slot, ref string ModuleName)
        {
            ushort wRet = 0;
            // The ASCII bytes are built directly in the shared szSend array, and szSend[4] = 0
            // ends the command.
            szSend[0] = 36; //$
            szSend[1] = 48; //0
            szSend[2] = 48; //0
            szSend[3] = 77; //M
            szSend[4] = 0;  //CHR$(13);CHR$(0);

            // The slot switch has to come before Send_Receive_Cmd so the query reaches the module
            // in that slot.
            System.ChangeSlotTo87K(slot);

            // A local errorCode shadows the static field, so this status is returned but not
            // stored.
            ushort errorCode = I87K.Send_Receive_Cmd(ComPort, szSend, szReceive,
                                                        TimeOut, CheckSum, ref wRet);

            if (errorCode == 0)
            {
                // Reply positions 3 through 7, five bytes in all, become five characters;
                // positions 0 to 2 are skipped.
                for (int i = 3; i < 8; i++)
                    ModuleName += (char)szReceive[i];
            }

            return errorCode;
        }

        /// <summary>
        /// Reads the module's current configuration first, then sends a new configuration built
        /// from that reply with TypeCode and Format put in. It returns the second exchange's status
        /// if that was sent, or the first one's otherwise.
        /// </summary>
        public static ushort i87K_SetModuleConfig(byte slot, byte TypeCode, byte Format)
        {
            ushort wRet = 0;
            byte bTmp;

            // This query ends in '2', the same query ReadModuleConfig sends.
            szSend[0] = 36; //$
            szSend[1] = 48; //0
            szSend[2] = 48; //0
            szSend[3] = 50; //2
            szSend[4] = 0;  //CHR$(13);CHR$(0);

            // One slot switch covers both exchanges below, because nothing between them changes
            // the slot.
            System.ChangeSlotTo87K(slot);

            ushort errorCode = I87K.Send_Receive_Cmd(ComPort, szSend, szReceive,
                                                        TimeOut, CheckSum, ref wRet);
            // The second send is chosen only by the reply's first byte being 33, '!'; errorCode
            // from the first exchange does not enter this test.
            if (szReceive[0] == 33)
            {
                szSend[0] = 37; // %
                szSend[1] = 48; // 0
                szSend[2] = 48; // 0
                // The new command mirrors the reply two positions later. Reply bytes 1–2 and 5–6
                // are copied to command bytes 3–4 and 7–8, while command 5–6 and 9–10 hold the new
                // values in place of reply 3–4 and 7–8.
                szSend[3] = szReceive[1];
                szSend[4] = szReceive[2];

                // Each nibble becomes an uppercase ASCII hex digit: values up to 9 add 48 ('0')
                // and 10 to 15 add 55. For example, TypeCode 0x1A puts '1' (49) in szSend[5] and
                // 'A' (65) in szSend[6].
                bTmp = (byte)(TypeCode & 0x0F);
                szSend[6] = (byte)((bTmp > 9) ? (bTmp + 55) : (bTmp + 48));
                bTmp = (byte)((TypeCode >> 4) & 0x0F);
                szSend[5] = (byte)((bTmp > 9) ? (bTmp + 55) : (bTmp + 48));

                // These two reply bytes pass through unchanged, so that field keeps the value the
                // module just reported.
                szSend[7] = szReceive[5];
                szSend[8] = szReceive[6];

                // Format is encoded the same way, with the high nibble at szSend[9]; for example,
                // 0x0D gives '0' then 'D'.
                bTmp = (byte)(Format & 0x0F);
                szSend[10] = (byte)((bTmp > 9) ? (bTmp + 55) : (bTmp + 48));
                bTmp = (byte)((Format >> 4) & 0x0F);
                szSend[9] = (byte)((bTmp > 9) ? (bTmp + 55) : (bTmp + 48));
                // The zero at index 11 ends the 11-character command.
                szSend[11] = 0; //CHR$(13);CHR$(0);

                // Reuses szReceive for the reply, replacing the configuration reply read above.
                errorCode = I87K.Send_Receive_Cmd(ComPort, szSend, szReceive,
                                                            TimeOut, CheckSum, ref wRet);
            }
            // If the first reply did not start with '!', no change was sent and the first
            // exchange's status is returned.
            return errorCode;
        }

        /// <summary>
        /// Sends the same configuration query as i87K_SetModuleConfig and decodes two hex-digit
        /// pairs from the reply into TypeCode and Format.
        /// </summary>
        public static ushort i87K_ReadModuleConfig(byte slot, out byte TypeCode, out byte Format)
        {
            ushort wRet = 0;
            byte bTmp;

            // The outs are zeroed first, so they stay 0 when the reply does not begin with '!'.
            TypeCode = 0;
            Format = 0;
            szSend[0] = 36; //$
            szSend[1] = 48; //0
            szSend[2] = 48; //0
            szSend[3] = 50; //2
            szSend[4] = 0;  //CHR$(13);CHR$(0);

            System.ChangeSlotTo87K(slot);

            ushort errorCode = I87K.Send_Receive_Cmd(ComPort, szSend, szReceive,
                                                        TimeOut, CheckSum, ref wRet);

            // 33 is '!'; only a reply starting with it is decoded, whatever errorCode says.
            if (szReceive[0] == 33)
            {
                // Subtracting 48 turns '0'–'9' into 0–9, and a further 7 turns 'A'–'F' from 17–22
                // into 10–15. For example, '2','B' gives 2*16 + 11 = 43, which is 0x2B.
                bTmp = (byte)(szReceive[3] - 48);
                // The first digit of each pair is the high nibble, which is why it is multiplied
                // by 16.
                TypeCode = (byte)(((bTmp > 9) ? (bTmp - 0x07) : bTmp) * 16);
                bTmp = (byte)(szReceive[4] - 48);
                TypeCode = (byte)(((bTmp > 9) ? (bTmp - 0x07) : bTmp) + TypeCode);

                // Format is taken from reply positions 7 and 8, the field that
                // i87K_SetModuleConfig replaces with its new Format.
                bTmp = (byte)(szReceive[7] - 48);
                Format = (byte)(((bTmp > 9) ? (bTmp - 0x07) : bTmp) * 16);
                bTmp = (byte)(szReceive[8] - 48);
                Format = (byte)(((bTmp > 9) ? (bTmp - 0x07) : bTmp) + Format);
            }
            return errorCode;
        }

        /// <summary>
        /// Wrappers for module constant 0x87040. Each one fills the shared wBuf, switches to slot,
        /// runs one I7000CE.dll routine and copies its result out before returning.
        /// </summary>
        public class i87040
        {
            /// <summary>
            /// Reads the 32-bit input pattern. wBuf[5] is not set beforehand, and the result is
            /// taken from it afterwards, at full uint width.
            /// </summary>
            public static ushort DI_32(byte slot, out uint DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                // The module constant written in hex matches the class name's digits and tells the
                // native routine which module layout to use.
                wBuf[2] = 0x87040;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                // Switching slot after filling wBuf and before the native call keeps the fields
                // and the target together for this one exchange.
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                // Copied out at once, because the next wrapper call will overwrite wBuf.
                DigitalValue = wBuf[5];

                return errorCode;
            }

            /// <summary>
            /// The channel goes in wBuf[5] and the count comes back in wBuf[7], narrowed to ushort,
            /// so any bits above 16 are dropped.
            /// </summary>
            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87040;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            /// <summary>
            /// Sends the channel in wBuf[5]; the native status is returned with no result read.
            /// </summary>
            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87040;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Low_High goes in wBuf[5] to choose which latch is read, and the 32-bit latched
            /// pattern comes back in wBuf[7].
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out uint LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87040;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = wBuf[7];
                return errorCode;
            }

            /// <summary>
            /// Leaves wBuf[5] as the previous call set it and passes only the common fields.
            /// </summary>
            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87040;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }
        }

        /// <summary>
        /// Output wrappers for module constant 0x87041, writing the whole word, one bit, or reading
        /// the outputs back.
        /// </summary>
        public class i87041
        {
            /// <summary>
            /// The 32-bit pattern goes in wBuf[5] as given, so bit n of cdata drives output n.
            /// </summary>
            public static ushort DO_32(byte slot, uint cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87041;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Sets one output without touching the rest: the channel goes in wBuf[7] and on_off in
            /// wBuf[8], and wBuf[5] is left as it was.
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87041;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;
                
                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The current output pattern comes back in wBuf[5], at full uint width for 32 outputs.
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out uint DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87041;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Input wrappers for 0x87051, with the same layout as i87040 but results narrowed to
        /// ushort.
        /// </summary>
        public class i87051
        {
            /// <summary>
            /// The input pattern comes back in wBuf[5]; the cast keeps its low 16 bits.
            /// </summary>
            public static ushort DI_16(byte slot, out ushort DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87051;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (ushort)wBuf[5];
                return errorCode;
            }

            /// <summary>
            /// The channel goes in wBuf[5] and the count comes back in wBuf[7], narrowed to ushort.
            /// </summary>
            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87051;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            /// <summary>
            /// Only the status is returned, and nothing is read back.
            /// </summary>
            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87051;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Low_High goes in wBuf[5], and the latched value comes from wBuf[7] narrowed to 16
            /// bits.
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out ushort LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87051;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = (ushort)wBuf[7];
                return errorCode;
            }

            /// <summary>
            /// Uses only the common fields.
            /// </summary>
            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87051;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                
                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }
        }

        /// <summary>
        /// Input wrappers for 0x87052; results are narrowed to byte for its 8-bit pattern.
        /// </summary>
        public class i87052
        {
            /// <summary>
            /// Takes the low 8 bits of wBuf[5] after the read.
            /// </summary>
            public static ushort DI_8(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87052;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];
                return errorCode;
            }

            /// <summary>
            /// The counter read layout is the same as in i87040; the count is a ushort from
            /// wBuf[7].
            /// </summary>
            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87052;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87052;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The latched byte is the low 8 bits of wBuf[7].
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out byte LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87052;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = (byte)wBuf[7];
                return errorCode;
            }

            /// <summary>
            /// Uses only the common fields.
            /// </summary>
            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87052;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }
        }

        /// <summary>
        /// Input wrappers for 0x87053, laid out like i87051 with 16-bit results.
        /// </summary>
        public class i87053
        {
            /// <summary>
            /// The low 16 bits of wBuf[5] are the input pattern.
            /// </summary>
            public static ushort DI_16(byte slot, out ushort DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87053;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (ushort)wBuf[5];
                return errorCode;
            }

            /// <summary>
            /// The channel goes in wBuf[5], and the count comes back from wBuf[7].
            /// </summary>
            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87053;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87053;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The latched value is the low 16 bits of wBuf[7].
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out ushort LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87053;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = (ushort)wBuf[7];

                return errorCode;
            }

            /// <summary>
            /// Uses only the common fields.
            /// </summary>
            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87053;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }
        }

        /// <summary>
        /// Wrappers for 0x87054, covering an 8-bit output byte along with inputs, counters and
        /// latches on the same module.
        /// </summary>
        public class i87054
        {
            /// <summary>
            /// Writes all outputs at once from cdata in wBuf[5].
            /// </summary>
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Bit write: the channel goes in wBuf[7] and on_off in wBuf[8].
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Unlike most input reads here, this one clears wBuf[5] before the call; the byte is
            /// then taken from it.
            /// </summary>
            public static ushort DI_8(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];
                return errorCode;
            }

            /// <summary>
            /// Counter read with the channel in wBuf[5] and the result in wBuf[7].
            /// </summary>
            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Latch read with Low_High in wBuf[5] and the byte in wBuf[7].
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out byte LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);
                
                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = (byte)wBuf[7];
                return errorCode;
            }

            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Reads back the outputs as the low byte of wBuf[5], separately from the inputs that
            /// DI_8 reads.
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87054;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Same set of wrappers as i87054, for module constant 0x87055.
        /// </summary>
        public class i87055
        {
            /// <summary>
            /// Whole-byte output via wBuf[5].
            /// </summary>
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Bit output via wBuf[7] and wBuf[8].
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Input byte from wBuf[5]; wBuf[5] is not cleared first, unlike i87054.DI_8.
            /// </summary>
            public static ushort DI_8(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];
                return errorCode;
            }

            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The Low_High selector goes in wBuf[5], and the latched byte comes from wBuf[7].
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out byte LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = (byte)wBuf[7];
                return errorCode;
            }

            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Output readback as the low byte of wBuf[5].
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87055;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Output wrappers for 0x87057, with a 16-bit word.
        /// </summary>
        public class i87057
        {
            /// <summary>
            /// The 16-bit pattern goes in wBuf[5]; bit n drives output n.
            /// </summary>
            public static ushort DO_16(byte slot, ushort cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87057;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Bit write layout as in the other DO_Bit wrappers: channel in wBuf[7], on_off in
            /// wBuf[8].
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87057;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The output word comes back as the low 16 bits of wBuf[5].
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out ushort DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87057;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (ushort)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Only an 8-bit input read for 0x87058.
        /// </summary>
        public class i87058
        {
            /// <summary>
            /// Clears wBuf[5] before the read and takes the byte from it afterwards.
            /// </summary>
            public static ushort DI_8(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87058;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];
                return errorCode;
            }
        }

        /// <summary>
        /// Wrappers for 0x87063, a module with 4 outputs and 4 inputs by the method names. Values
        /// are passed in byte-wide fields.
        /// </summary>
        public class i87063
        {
            /// <summary>
            /// cdata goes in wBuf[5] whole; nothing here masks it to four bits.
            /// </summary>
            public static ushort DO_4(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;


                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }
            /// <summary>
            /// Bit write: the channel goes in wBuf[7] and on_off in wBuf[8], as in the other DO_Bit
            /// wrappers.
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Input read whose result is the low byte of wBuf[5].
            /// </summary>
            public static ushort DI_4(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                errorCode = I87K.DigitalIn_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];
                return errorCode;
            }

            /// <summary>
            /// The channel goes in wBuf[5] and the count comes from wBuf[7].
            /// </summary>
            public static ushort DigitalInCounterRead(byte slot, byte channel, out ushort CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInCounterRead_87K(wBuf, fBuf, szSend, szReceive);
                CounterValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort ClearDigitalInCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInCounter_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Low_High goes in wBuf[5] and the latched byte comes from wBuf[7].
            /// </summary>
            public static ushort DigitalInLatch(byte slot, byte Low_High, out byte LatchValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = Low_High;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalInLatch_87K(wBuf, fBuf, szSend, szReceive);
                LatchValue = (byte)wBuf[7];
                return errorCode;
            }

            public static ushort ClearDigitalInLatch(byte slot)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.ClearDigitalInLatch_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The outputs are read back as the low byte of wBuf[5].
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87063;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Output-only wrappers for 0x87064: byte write, bit write and readback.
        /// </summary>
        public class i87064
        {
            /// <summary>
            /// cdata goes in wBuf[5] as the whole output byte.
            /// </summary>
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87064;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Channel and level go in wBuf[7] and wBuf[8].
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87064;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Readback comes from the low byte of wBuf[5].
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87064;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Same output-only set as i87064, for 0x87065.
        /// </summary>
        public class i87065
        {
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87065;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }


            /// <summary>
            /// Uses the same bit-write layout, with wBuf[5] left as the previous call set it.
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87065;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The low byte of wBuf[5] after the call is the output state.
            /// </summary>
            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87065;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Same output-only set as i87064, for 0x87066.
        /// </summary>
        public class i87066
        {
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87066;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87066;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87066;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Same output-only set as i87064, for 0x87068.
        /// </summary>
        public class i87068
        {
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87068;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87068;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87068;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Same output-only set as i87064, for 0x87069.
        /// </summary>
        public class i87069
        {
            public static ushort DO_8(byte slot, byte cdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87069;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = cdata;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);
                return (I87K.DigitalOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Unlike the other DO_Bit wrappers, this one zeroes wBuf[5] before the bit write.
            /// </summary>
            public static ushort DO_Bit(byte slot, byte channel, byte on_off)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87069;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;
                wBuf[8] = on_off;

                System.ChangeSlotTo87K(slot);

                return (I87K.DigitalBitOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            public static ushort DigitalOutReadBack(byte slot, out byte DigitalValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87069;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.DigitalOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                DigitalValue = (byte)wBuf[5];

                return errorCode;
            }
        }

        /// <summary>
        /// Analog input wrappers for 0x87013. Float readings come through fBuf, and hex readings
        /// come through wBuf[7].
        /// </summary>
        public class i87013
        {
            /// <summary>
            /// Unlike the other AnalogIn methods, this one returns the ushort status widened to
            /// float. Compare it with 0 as a number.
            /// </summary>
            public static float AnalogIn(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87013;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogIn_87K(wBuf, fBuf, szSend, szReceive);
                // fBuf[0] holds the converted reading once the native call returns.
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Reads every channel in one exchange and copies the first four fBuf entries into
            /// fdata. fdata must hold at least four floats, or the copy throws
            /// IndexOutOfRangeException; an empty params call fails that way.
            /// </summary>
            public static ushort AnalogIn_All(byte slot, byte dataformat, params float[] fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87013;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                // The dataformat value goes in wBuf[7] as given, and this code does not check it.
                wBuf[7] = dataformat;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInAll_87K(wBuf, fBuf, szSend, szReceive);

                // Copies exactly four values, one per fBuf entry from 0 to 3.
                for (int i = 0; i < 4; i++)
                {
                    fdata[i] = fBuf[i];
                }
                return errorCode;
            }

            /// <summary>
            /// The channel goes in wBuf[5]; the raw reading comes from wBuf[7] as a ushort.
            /// </summary>
            public static ushort AnalogInHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87013;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInHex_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = (ushort)wBuf[7];

                return errorCode;
            }

            /// <summary>
            /// Works like AnalogIn but uses the Fsr routine; the result is still read from fBuf[0].
            /// </summary>
            public static ushort AnalogInFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87013;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Same analog input set as i87013, for 0x87016, except that AnalogIn returns a ushort
        /// status.
        /// </summary>
        public class i87016
        {
            /// <summary>
            /// The reading comes back in fBuf[0], and the channel is given in wBuf[5].
            /// </summary>
            public static ushort AnalogIn(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87016;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogIn_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Also copies four values, so fdata needs at least four entries.
            /// </summary>
            public static ushort AnalogIn_All(byte slot, byte dataformat, params float[] fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87016;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = dataformat;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInAll_87K(wBuf, fBuf, szSend, szReceive);

                // Four channels are copied, one fBuf entry each.
                for (int i = 0; i < 4; i++)
                {
                    fdata[i] = fBuf[i];
                }
                return errorCode;
            }

            /// <summary>
            /// The hex reading comes from wBuf[7].
            /// </summary>
            public static ushort AnalogInHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87016;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInHex_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = (ushort)wBuf[7];

                return errorCode;
            }

            /// <summary>
            /// The Fsr reading comes from fBuf[0].
            /// </summary>
            public static ushort AnalogInFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87016;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Analog input wrappers for 0x87017. The all-channel read copies eight values instead of
        /// four.
        /// </summary>
        public class i87017
        {
            /// <summary>
            /// The channel goes in wBuf[5], and the float comes from fBuf[0].
            /// </summary>
            public static ushort AnalogIn(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87017;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogIn_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Unlike i87013 and i87016, this leaves wBuf[5] as the last call set it. fdata must
            /// hold at least eight floats.
            /// </summary>
            public static ushort AnalogIn_All(byte slot, byte dataformat, params float[] fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87017;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = dataformat;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInAll_87K(wBuf, fBuf, szSend, szReceive);

                // Eight entries, fBuf[0] to fBuf[7], are copied, which fits within fBuf's 12.
                for (int i = 0; i < 8; i++)
                {
                    fdata[i] = fBuf[i];
                }
                return errorCode;
            }

            /// <summary>
            /// The raw reading is taken from wBuf[7] and narrowed to ushort.
            /// </summary>
            public static ushort AnalogInHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87017;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInHex_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = (ushort)wBuf[7];

                return errorCode;
            }

            /// <summary>
            /// The Fsr form also returns its value in fBuf[0].
            /// </summary>
            public static ushort AnalogInFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87017;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Same analog input set as i87017, for 0x87018.
        /// </summary>
        public class i87018
        {
            public static ushort AnalogIn(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87018;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogIn_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// fdata must hold at least eight floats, because eight are copied.
            /// </summary>
            public static ushort AnalogIn_All(byte slot, byte dataformat, params float[] fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87018;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = dataformat;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInAll_87K(wBuf, fBuf, szSend, szReceive);

                // Copies fBuf[0] through fBuf[7].
                for (int i = 0; i < 8; i++)
                {
                    fdata[i] = fBuf[i];
                }
                return errorCode;
            }

            public static ushort AnalogInHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87018;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInHex_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort AnalogInFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87018;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Same analog input set as i87017, for 0x87019.
        /// </summary>
        public class i87019
        {
            public static ushort AnalogIn(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87019;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogIn_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Reads all channels and copies eight, so a shorter fdata throws.
            /// </summary>
            public static ushort AnalogIn_All(byte slot, byte dataformat, params float[] fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87019;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[6] = 0;
                wBuf[7] = dataformat;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInAll_87K(wBuf, fBuf, szSend, szReceive);

                // The same eight-entry copy as in i87017.
                for (int i = 0; i < 8; i++)
                {
                    fdata[i] = fBuf[i];
                }
                return errorCode;
            }

            public static ushort AnalogInHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87019;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInHex_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = (ushort)wBuf[7];

                return errorCode;
            }

            public static ushort AnalogInFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87019;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogInFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Analog output wrappers for 0x87022. Writes put the channel in wBuf[5], and readbacks put
        /// it in wBuf[7] with wBuf[5] zeroed.
        /// </summary>
        public class i87022
        {
            /// <summary>
            /// The level goes in fBuf[0] and the channel in wBuf[5]; only the status comes back.
            /// </summary>
            public static ushort AnalogOut(byte slot, byte channel, float fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87022;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                // fBuf[0] is set before the slot switch, so the native routine sees this call's
                // level rather than one left by an earlier read.
                fBuf[0] = fdata;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Raw output value goes in wBuf[7]; there is no float conversion on this side.
            /// </summary>
            public static ushort AnalogOutHex(byte slot, byte channel, ushort data)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87022;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                wBuf[7] = data;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOutHex_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// Same layout as AnalogOut, using the Fsr routine on fBuf[0].
            /// </summary>
            public static ushort AnalogOutFsr(byte slot, byte channel, float fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87022;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                fBuf[0] = fdata;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOutFsr_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The channel goes in wBuf[7], not wBuf[5]. This matters when adding a readback,
            /// because the write methods use wBuf[5].
            /// </summary>
            public static ushort AnalogOutReadBack(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87022;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                // wBuf[5] is zeroed so a channel left over from an earlier write is not passed
                // along.
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Same request layout as AnalogOutReadBack, but the raw value comes back in wBuf[9]
            /// rather than fBuf.
            /// </summary>
            public static ushort AnalogOutReadBackHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87022;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBackHex_87K(wBuf, fBuf, szSend, szReceive);
                // Reads index 9, two past the channel in wBuf[7], narrowed to ushort.
                AnalogValue = (ushort)wBuf[9];

                return errorCode;
            }

            /// <summary>
            /// The Fsr readback, again with the channel in wBuf[7] and the result in fBuf[0].
            /// </summary>
            public static ushort AnalogOutReadBackFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87022;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBackFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Wrappers for 0x87024: float output and readback, plus start-up value and configuration
        /// status calls.
        /// </summary>
        public class i87024
        {
            /// <summary>
            /// The channel goes in wBuf[5] and the level in fBuf[0].
            /// </summary>
            public static ushort AnalogOut(byte slot, byte channel, float fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87024;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                fBuf[0] = fdata;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The channel goes in wBuf[7] with wBuf[5] cleared, as in the i87022 readbacks.
            /// </summary>
            public static ushort AnalogOutReadBack(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87024;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Passes only the channel in wBuf[5]; no value is supplied from fBuf here.
            /// </summary>
            public static ushort SetStartUpValue(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87024;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                return (I87K.SetStartUpValue_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The channel goes in wBuf[5] with wBuf[7] cleared; the start-up value comes back in
            /// fBuf[0].
            /// </summary>
            public static ushort ReadStartUpValue(byte slot, byte channel, out float StartUpValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87024;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                wBuf[7] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ReadStartUpValue_87K(wBuf, fBuf, szSend, szReceive);
                StartUpValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// Returns two status words from wBuf[8] and wBuf[9]. Status must hold at least two
            /// entries, or the writes below throw.
            /// </summary>
            public static ushort ReadConfigurationStatus(byte slot, byte channel, params uint[] Status)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87024;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                wBuf[7] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ReadConfigurationStatus_87K(wBuf, fBuf, szSend, szReceive);
                // Both words are copied before returning, because the next call would overwrite
                // them in wBuf.
                Status[0] = wBuf[8];
                Status[1] = wBuf[9];

                return errorCode;
            }
        }

        /// <summary>
        /// Same analog output set as i87022, for 0x87026.
        /// </summary>
        public class i87026
        {
            /// <summary>
            /// The level goes in fBuf[0] and the channel in wBuf[5].
            /// </summary>
            public static ushort AnalogOut(byte slot, byte channel, float fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87026;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                fBuf[0] = fdata;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOut_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The raw value goes in wBuf[7].
            /// </summary>
            public static ushort AnalogOutHex(byte slot, byte channel, ushort data)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87026;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                wBuf[7] = data;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOutHex_87K(wBuf, fBuf, szSend, szReceive));
            }

            public static ushort AnalogOutFsr(byte slot, byte channel, float fdata)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87026;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                fBuf[0] = fdata;

                System.ChangeSlotTo87K(slot);
                return (I87K.AnalogOutFsr_87K(wBuf, fBuf, szSend, szReceive));
            }

            /// <summary>
            /// The channel goes in wBuf[7] with wBuf[5] zeroed.
            /// </summary>
            public static ushort AnalogOutReadBack(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87026;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBack_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }

            /// <summary>
            /// The raw readback comes from wBuf[9].
            /// </summary>
            public static ushort AnalogOutReadBackHex(byte slot, byte channel, out ushort AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87026;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBackHex_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = (ushort)wBuf[9];

                return errorCode;
            }

            /// <summary>
            /// The Fsr readback returns its value in fBuf[0].
            /// </summary>
            public static ushort AnalogOutReadBackFsr(byte slot, byte channel, out float AnalogValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87026;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = 0;
                wBuf[6] = 0;
                wBuf[7] = channel;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.AnalogOutReadBackFsr_87K(wBuf, fBuf, szSend, szReceive);
                AnalogValue = fBuf[0];

                return errorCode;
            }
        }

        /// <summary>
        /// Counter and frequency wrappers for 0x87082. The channel is always in wBuf[5], a selector
        /// or status goes in wBuf[8], and results come back in wBuf[8] to wBuf[10].
        /// </summary>
        public class i87082
        {
            /// <summary>
            /// Puts 0x00 in wBuf[8] and reads the count from wBuf[9]. The overload below differs
            /// only in the wBuf[8] value and in also reading wBuf[10].
            /// </summary>
            public static ushort ReadCounter(byte slot, byte channel, out uint CounterValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87082;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                // This wBuf[8] value is the only request difference from the overload that also
                // returns Overflow.
                wBuf[8] = 0x00;


                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ReadCounter(wBuf, fBuf, szSend, szReceive);
                // The full 32-bit count is taken without narrowing.
                CounterValue = wBuf[9];

                return errorCode;
            }

            /// <summary>
            /// Same exchange as the first overload, but with 0x02 in wBuf[8]; Overflow is then read
            /// from wBuf[10].
            /// </summary>
            public static ushort ReadCounter(byte slot, byte channel, out uint CounterValue, out byte Overflow)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87082;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                wBuf[8] = 0x02;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ReadCounter(wBuf, fBuf, szSend, szReceive);
                CounterValue = wBuf[9];
                // Only the low 8 bits of wBuf[10] are kept.
                Overflow = (byte)wBuf[10];

                return errorCode;
            }

            /// <summary>
            /// Leaves wBuf[8] as the previous call set it; the frequency comes back in wBuf[9] as a
            /// uint.
            /// </summary>
            public static ushort ReadFreq(byte slot, byte channel, out uint FreqValue)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87082;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ReadFreq(wBuf, fBuf, szSend, szReceive);
                FreqValue = wBuf[9];

                return errorCode;
            }

            /// <summary>
            /// The channel goes in wBuf[5]; only the status is returned.
            /// </summary>
            public static ushort ClearCounter(byte slot, byte channel)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87082;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ClearCounter(wBuf, fBuf, szSend, szReceive);
                return errorCode;
            }

            /// <summary>
            /// SetStatus goes in wBuf[8] as given, the same index that ReadCounterStatus reads.
            /// </summary>
            public static ushort SetCounterStatus(byte slot, byte channel, byte SetStatus)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87082;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                wBuf[8] = SetStatus;

                System.ChangeSlotTo87K(slot);

                errorCode = I87K.SetCounterStatus(wBuf, fBuf, szSend, szReceive);
                return errorCode;
            }

            /// <summary>
            /// The status comes back in wBuf[8], the index SetCounterStatus writes.
            /// </summary>
            public static ushort ReadCounterStatus(byte slot, byte channel,out byte GetStatus)
            {
                wBuf[0] = ComPort;
                wBuf[1] = address;
                wBuf[2] = 0x87082;
                wBuf[3] = CheckSum;
                wBuf[4] = TimeOut;
                wBuf[5] = channel;
                wBuf[6] = 0;
                
                System.ChangeSlotTo87K(slot);

                errorCode = I87K.ReadCounterStatus(wBuf, fBuf, szSend, szReceive);

                // Narrowed to byte, so only the low 8 bits of wBuf[8] reach the caller.
                GetStatus = (byte)wBuf[8];
                return errorCode;
            }
        }

    }
}
