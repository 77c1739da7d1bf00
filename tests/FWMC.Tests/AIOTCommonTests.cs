/*
 * Exercises the shared field-network library: register value conversion and range checks, the AES
 * block cipher, XML settings export and import, planning-file CRC checks, key-press input filters,
 * custom object file parsing and ASL reply parsing. Tests that touch the disk use a fresh temp
 * file named by a new GUID and delete it in a finally block, so a failed assertion leaves no file
 * behind. The Hex helper turns space-separated hex text into byte arrays for both the inputs and
 * the expected values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welbetor.IA.Field.ISA100.AIOTCommon;
using Xunit;

namespace FWMC.Tests
{
    public class AIOTCommonTests
    {
        /// <summary>
        /// Turns text like "69 C4" into {0x69, 0xC4}. The string is split on single spaces and each
        /// part is parsed in base 16, so parts must be separated by exactly one space and each must
        /// fit in a byte.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            string[] parts = hex.Split(' ');
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                bytes[i] = Convert.ToByte(parts[i], 16);
            }
            return bytes;
        }

        [Fact]
        public void RegisterValuesConvertBothWays()
        {
            List<ushort> words = new List<ushort>();
            // Each ConvertToUshortList call appends to the same list. After these three lines it
            // holds one word for the Int16, one for the Uint16 and two for the Uint32, which is
            // the layout the GetRange calls below read back.
            new Int16Type(RegisterType.HoldingRegister, 0, 2, Int16Info.PubPeriod, "0.5", -2, 3600).ConvertToUshortList(ref words);
            new Uint16Type(RegisterType.HoldingRegister, 2, 2, "0x1234", 0, 0xFFFF).ConvertToUshortList(ref words);
            new Uint32Type(RegisterType.HoldingRegister, 4, 4, "305419896", 0, uint.MaxValue).ConvertToUshortList(ref words);

            // The read side uses fresh objects built with empty strings, so the asserted values
            // can only come from the words and not from a constructor argument.
            Int16Type period = new Int16Type(RegisterType.HoldingRegister, 0, 2, Int16Info.PubPeriod, string.Empty, -2, 3600);
            period.ConvertFromUshortList(words.GetRange(0, 1));
            Uint16Type u16 = new Uint16Type(RegisterType.HoldingRegister, 2, 2, string.Empty, 0, 0xFFFF);
            u16.ConvertFromUshortList(words.GetRange(1, 1));
            Uint32Type u32 = new Uint32Type(RegisterType.HoldingRegister, 4, 4, string.Empty, 0, uint.MaxValue);
            u32.ConvertFromUshortList(words.GetRange(2, 2));

            Assert.Equal("0.5", period.StrValue);
            Assert.Equal(0x1234, u16.UshortValue);
            // 305419896 written in decimal is 0x12345678. The Uint32 reads it back as an
            // upper-case hex string with an "0X" prefix rather than in the decimal form it was
            // given.
            Assert.Equal("0X12345678", u32.StrValue);
        }

        [Theory]
        [InlineData("2000")]   // out of range
        [InlineData("12a")]    // bad format
        [InlineData("3")]      // a publication period must be a power of two
        public void Int16ErrorCheckRejectsBadValues(string value)
        {
            // rank starts as Warning so that the assertion below shows ErrorCheck raising it to
            // Error through the ref parameter.
            ErrcheckMsgRank rank = ErrcheckMsgRank.Warning;
            // Only "3" is checked as a publication period. The other two values use Others, so
            // their failure comes from the 0 to 1000 range or from parsing alone.
            Int16Type type = new Int16Type(RegisterType.HoldingRegister, 0, 2, value == "3" ? Int16Info.PubPeriod : Int16Info.Others, value, 0, 1000);

            Assert.Equal((int)ErrcheckMsgCode.FORMAT_INVALID, type.ErrorCheck(ref rank));
            Assert.Equal(ErrcheckMsgRank.Error, rank);
        }

        [Fact]
        public void UnsignedErrorChecksCatchTooLongAndOutOfRange()
        {
            ErrcheckMsgRank rank = ErrcheckMsgRank.Warning;
            // All three checks share one rank variable, and only the returned codes are asserted.
            // "0x12345" has one hex digit more than the 0xFFFF maximum and is refused for length
            // before its value is looked at. "65536", one above the maximum, reports
            // FORMAT_INVALID.
            Assert.Equal((int)ErrcheckMsgCode.STRING_TOO_LONG, new Uint16Type(RegisterType.HoldingRegister, 0, 2, "0x12345", 0, 0xFFFF).ErrorCheck(ref rank));
            Assert.Equal((int)ErrcheckMsgCode.FORMAT_INVALID, new Uint16Type(RegisterType.HoldingRegister, 0, 2, "65536", 0, 0xFFFF).ErrorCheck(ref rank));
            Assert.Equal((int)ErrcheckMsgCode.NONE, new Uint16Type(RegisterType.HoldingRegister, 0, 2, "0xFFFF", 0, 0xFFFF).ErrorCheck(ref rank));
        }

        [Fact]
        public void AESCiphersAKnownBlockInPlaceAsOutOfPlace()
        {
            // The 128-bit block cipher vector of FIPS-197 appendix C.1.
            AESInterface cipher = new AESInterface();
            cipher.AESInit(AES_TYPE.AES_128, Hex("00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F"));
            byte[] block = Hex("00 11 22 33 44 55 66 77 88 99 AA BB CC DD EE FF");
            byte[] output = new byte[16];

            // The out-of-place call must come first, because the in-place call overwrites block
            // with ciphertext and block then no longer holds the plaintext.
            cipher.Cipher(block, output);
            cipher.Cipher(block, block);

            Assert.Equal(Hex("69 C4 E0 D8 6A 7B 04 30 D8 CD B7 80 70 B4 C5 5A"), output);
            // The outputs being equal shows that ciphering in place, with input and output in the
            // same array, gives the same result as writing to a separate array.
            Assert.Equal(output, block);
            // An AES_256 init with a 16-byte key throws, so the key length must match the chosen
            // type.
            Assert.Throws<ArgumentException>(() => cipher.AESInit(AES_TYPE.AES_256, new byte[16]));
        }

        [Fact]
        public void SettingsSurviveXmlExportAndImport()
        {
            // The "N" format gives 32 hex digits without hyphens, a name that no other run will
            // reuse.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            StartupSetting setting = new StartupSetting();
            setting.YFGW410LoginSetting.serverPort = "50000";
            setting.ToolSetting.IsDebugMode = true;
            setting.ToolSetting.LogOutputType = LogOutType.Plaintext;
            try
            {
                // The object is written and read back through two separate calls, so only what
                // survives the XML file reaches read.
                CommonFileIO.ExportValueToXML(setting, file, "<!-- settings -->");
                StartupSetting read = (StartupSetting)CommonFileIO.ImportValueFromXML(typeof(StartupSetting), file);

                Assert.Equal("50000", read.YFGW410LoginSetting.serverPort);
                Assert.True(read.ToolSetting.IsDebugMode);
                Assert.Equal(LogOutType.Plaintext, read.ToolSetting.LogOutputType);
                // LogOutputLevel is never set here, so Debug comes from whatever StartupSetting or
                // the import supplies on its own.
                Assert.Equal(LogLevel.Debug, read.ToolSetting.LogOutputLevel);
            }
            finally
            {
                // File.Delete raises no error for a missing file, so this cleanup also runs
                // cleanly when the export failed before creating the file.
                File.Delete(file);
            }
        }

        [Fact]
        public void PlanningFileKeepsDevicesWhoseCrcMatchesAndRefusesOthers()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            CommonFileIO.DevFileInfo device = new CommonFileIO.DevFileInfo { tagID = 70000, networkID = 3, role = CFGDevType.IO, tagName = "FT-101" };
            // The checksum is the CRC-16 of the bytes built from tagID, networkID and role. When
            // it matches the stored fields, ReadPlanningFile returns 0 and keeps the device.
            device.checkSum = CRC.GetCRC16(CommonFileIO.GetByteBuf(device.tagID, device.networkID, device.role));
            CommonFileIO.pPathFileInfo path = new CommonFileIO.pPathFileInfo();
            path.pSubNetList.Add(new CommonFileIO.pSubNetInfo());
            try
            {
                Assert.Equal(0, CommonFileIO.WritePlanningFile(file, new List<CommonFileIO.DevFileInfo> { device }, path));
                List<CommonFileIO.DevFileInfo> read = null;
                // read starts as null and is filled by ReadPlanningFile through its ref parameter.
                // readPath is passed the same way.
                CommonFileIO.pPathFileInfo readPath = new CommonFileIO.pPathFileInfo();
                Assert.Equal(0, CommonFileIO.ReadPlanningFile(file, ref read, ref readPath));
                Assert.Equal("FT-101", read[0].tagName);
                Assert.Equal(device.checkSum, read[0].checkSum);

                // The file is deleted before the second write, so the read below sees only the
                // device with the bad checksum.
                File.Delete(file);
                // Raising the stored checksum by one makes it disagree with the CRC of the
                // unchanged fields. The read then returns 801 instead of 0.
                device.checkSum++;
                CommonFileIO.WritePlanningFile(file, new List<CommonFileIO.DevFileInfo> { device }, path);
                Assert.Equal(801, CommonFileIO.ReadPlanningFile(file, ref read, ref readPath));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void InputChecksOfTheWindowsFormsProgramsRunWithoutWpf()
        {
            // Letters, digits, underscore and hyphen pass the whole-tag check, while a space fails
            // it.
            Assert.True(InputCheckFunc.DevTagCheck("FT_101-a"));
            Assert.False(InputCheckFunc.DevTagCheck("FT 101"));
            // The key-press overloads are called with a null sender. They return true for a
            // backspace in a tag and for a '-' in an alert RSSI, and false for a letter in a
            // number field.
            Assert.True(InputCheckFunc.DevTagCheck(null, new System.Windows.Forms.KeyPressEventArgs('\b')));
            Assert.False(InputCheckFunc.NumberCheck(null, new System.Windows.Forms.KeyPressEventArgs('x')));
            Assert.True(InputCheckFunc.AlertRSSICheck(null, new System.Windows.Forms.KeyPressEventArgs('-')));
        }

        [Fact]
        public void CustomAttributeOfALaterManagementBlockLeavesEarlierEntriesAlone()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cff");
            // The file has two management blocks, each with its own UAP_ID and object. Reading
            // must yield one object per block in file order, with nTSAPID taken from UAP_ID and
            // nObjID from the first value of ObjectIDAndType. The second block's attribute line
            // therefore must not overwrite the first object.
            File.WriteAllLines(file, new[] { "[UAP Management]", "UAP_ID = 0x0001", "ObjectIDAndType = 0x01,0x64", "WelbetorPublishAttribute = 0x10,0x02",
                                             "[UAP Management]", "UAP_ID = 0x0002", "ObjectIDAndType = 0x02,0x65", "WelbetorPublishAttribute = 0x11,0x02" });
            try
            {
                List<cfObjsForDB> objs = new List<cfObjsForDB>();
                Assert.Equal(0, CommonFileIO.ReadCustomObj(file, false, ref objs));
                Assert.Equal(new ushort[] { 1, 2 }, objs.ConvertAll(o => o.nTSAPID));
                Assert.Equal(new ushort[] { 1, 2 }, objs.ConvertAll(o => o.nObjID));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AslReplyShorterThanItsParameterLengthIsNoSuccess()
        {
            // data starts empty and the call may write to it through the ref parameter. Only the
            // false return is asserted for this five-byte reply.
            byte[] data = new byte[0];
            Assert.False(ASLProcessor.GetResultOfReadSDURcv(Hex("00 00 00 05 01"), ref data));
        }
    }
}
