/*
 * Tests the UserMemory wrapper's byte, bit and typed analog writes against the engine's
 * UserMemoryBytes, along with its range, bit and disposal errors. It also checks how
 * UserMemoryLogInput lays out its addresses and formats in native memory. Both the plain and the
 * Ex form of each setter are used, and each is checked to store little-endian values at exact
 * offsets.
 */
using System;
using WMX3ApiCLR;
using Xunit;
using Engine = wmx3Api.Engine;

namespace WMX3ApiCLR.Tests
{
    public class UserMemoryTests : DeviceTests
    {
        private readonly UserMemory userMemory;

        public UserMemoryTests()
        {
            userMemory = new UserMemory(api);
        }

        public override void Dispose()
        {
            userMemory.Dispose();
            base.Dispose();
        }

        [Fact]
        public void OpenOnADevice()
        {
            // A UserMemory bound to null is invalid, and disposing twice must not throw.
            Assert.True(userMemory.IsDeviceValid());
            Assert.False(new UserMemory(null).IsDeviceValid());
            userMemory.Dispose();
            userMemory.Dispose();
            Assert.False(userMemory.IsDeviceValid());
        }

        [Fact]
        public void WriteUserMemory()
        {
            Assert.Equal(0, userMemory.SetMByte(10, 0xF0));
            Assert.Equal(0, userMemory.SetMBit(10, 0, 1));
            Assert.Equal(0, userMemory.SetMBitEx(10, 7, 0));
            // 0xF0 with bit 0 set and bit 7 cleared gives 0x71.
            Assert.Equal(0x71, Engine.UserMemoryBytes[10]);
            Assert.Equal(0, userMemory.SetMByteEx(11, 0x22));
            Assert.Equal(0x22, Engine.UserMemoryBytes[11]);
            Assert.Equal(0, userMemory.SetMAnalogDataChar(20, -2));
            Assert.Equal(0, userMemory.SetMAnalogDataUCharEx(21, 200));
            Assert.Equal(0, userMemory.SetMAnalogDataShort(22, -3));
            Assert.Equal(0, userMemory.SetMAnalogDataUShortEx(24, 0xBEEF));
            Assert.Equal(0, userMemory.SetMAnalogDataInt(26, -4));
            Assert.Equal(0, userMemory.SetMAnalogDataUIntEx(30, 0xDEADBEEF));
            // Values are stored little-endian at their offsets: -2 as FE, -3 as FD FF, -4 as FC FF
            // FF FF, and 0xDEADBEEF as EF BE AD DE.
            Assert.Equal(new byte[] { 0xFE, 200, 0xFD, 0xFF, 0xEF, 0xBE, 0xFC, 0xFF, 0xFF, 0xFF, 0xEF, 0xBE, 0xAD, 0xDE }, Engine.UserMemoryBytes[20..34]);
            Assert.Equal(0, userMemory.SetMAnalogDataCharEx(40, 5));
            Assert.Equal(0, userMemory.SetMAnalogDataUChar(41, 6));
            Assert.Equal(0, userMemory.SetMAnalogDataShortEx(42, 7));
            Assert.Equal(0, userMemory.SetMAnalogDataUShort(44, 8));
            Assert.Equal(0, userMemory.SetMAnalogDataIntEx(46, 9));
            Assert.Equal(0, userMemory.SetMAnalogDataUInt(50, 10));
            // Positive values pad to their width with zero bytes. For example, the UInt 10 at
            // offset 50 fills 50 to 53 with 10, 0, 0, 0.
            Assert.Equal(new byte[] { 5, 6, 7, 0, 8, 0, 9, 0, 0, 0, 10, 0, 0, 0 }, Engine.UserMemoryBytes[40..54]);
        }

        [Fact]
        public void RefusesWhatItCannotWrite()
        {
            const int End = UserMemoryConstants.MaxUserMemoryBytes;
            // A 4-byte write is accepted only when its last byte is in range. End - 4 fits
            // exactly, while End - 3 would spill one byte past the end.
            Assert.Equal(0, userMemory.SetMAnalogDataUInt(End - 4, 1));
            Assert.Equal(ErrorCode.UserMemoryAddressOutOfRange, userMemory.SetMAnalogDataUInt(End - 3, 1));
            Assert.Equal(ErrorCode.UserMemoryAddressOutOfRange, userMemory.SetMByte(End, 1));
            Assert.Equal(ErrorCode.UserMemoryAddressOutOfRange, userMemory.SetMAnalogDataShortEx(-1, 1));
            // Bits run from 0 to 7, and 8 is an argument error rather than an address error.
            Assert.Equal(ErrorCode.ArgumentOutOfRange, userMemory.SetMBit(0, 8, 1));
            userMemory.Dispose();
            // After Dispose, every kind of write returns DeviceIsNull.
            Assert.Equal(ErrorCode.DeviceIsNull, userMemory.SetMByte(0, 1));
            Assert.Equal(ErrorCode.DeviceIsNull, userMemory.SetMAnalogDataIntEx(0, 1));
        }

        [Fact]
        public unsafe void LogInputHandsItsAddressesToTheEngine()
        {
            using UserMemoryLogInput input = new UserMemoryLogInput();
            Assert.Equal((uint)ModuleId.UserMemory, input.GetModuleId());
            input.MAddressSize = 2;
            input.MAddress[1] = new MAddress(100, 3, 4);
            input.MFormatCount = 1;
            input.MLogFormat[0].Byte = 100;
            input.MLogFormat[0].AioFormatType = FormatType.Int;
            // GetLogInput exposes the native block. Its header must carry UserMemory's module id,
            // and its tables must hold the managed values.
            wmx3Api.UserMemoryLogInput* native = (wmx3Api.UserMemoryLogInput*)input.GetLogInput();
            Assert.Equal((uint)ModuleId.UserMemory, native->Header.ModuleId);
            wmx3Api.LogAddress address = wmx3Api.UserMemoryLogInput.MAddress(native)[1];
            Assert.Equal((2u, 100, 3, 4), (native->MAddressSize, address.Byte, address.Bit, address.Size));
            wmx3Api.LogFormat format = wmx3Api.UserMemoryLogInput.MLogFormat(native)[0];
            Assert.Equal((1u, 100, FormatType.Int), (native->MFormatCount, format.Byte, format.AioFormatType));
            // LogTests' 20000-byte buffers rely on this upper bound.
            Assert.True(sizeof(wmx3Api.UserMemoryLogInput) <= 19216);
        }
    }
}
