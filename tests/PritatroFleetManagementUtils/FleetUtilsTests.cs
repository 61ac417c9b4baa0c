/*
 * Pins the fleet Utils byte and lookup helpers and BytesBuilder with fixed inputs and expected
 * outputs. Byte tests compare BitConverter.ToString renderings, so each expected string lists
 * bytes in buffer order, and lookup tests build a small DataSet in place.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using Pritatro.FleetManagement.Utils;
using Xunit;
using FleetUtils = Pritatro.FleetManagement.Utils.Utils;

namespace Tests.FleetManagementUtils
{
    public class FleetUtilsTests
    {
        [Fact]
        public void AuthenticationGivesThreeRc4BytesForTheIv()
        {
            // The expected bytes are fixed for this input, and a one-byte change in the input must
            // give different bytes.
            Assert.Equal("16-46-3C", BitConverter.ToString(FleetUtils.Authentication(new byte[] { 1, 2, 3, 4 })));
            Assert.NotEqual("16-46-3C", BitConverter.ToString(FleetUtils.Authentication(new byte[] { 1, 2, 3, 5 })));
        }

        [Fact]
        public void HexStringsBecomeBytesInTheAskedEndian()
        {
            // An odd-length hex string is padded with a leading zero, so "abc" becomes 0A BC.
            Assert.Equal("0A-BC", BitConverter.ToString(FleetUtils.GetBytes("abc")));
            byte[] le = new byte[3], be = new byte[4];
            // "12345" pads to 01 23 45; little-endian writes it reversed from index 0, and
            // big-endian writes it in order from index 1, which leaves index 0 zero.
            FleetUtils.ConvertH2StringToBytes("12345", le, 0, true);
            FleetUtils.ConvertH2StringToBytes("12345", be, 1, false);
            Assert.Equal("45-23-01", BitConverter.ToString(le));
            Assert.Equal("00-01-23-45", BitConverter.ToString(be));
        }

        [Fact]
        public void IntegersBecomeBytesInTheAskedEndianAndShortBuffersAreLeftAlone()
        {
            byte[] bytes = new byte[6];
            FleetUtils.ConvertIntToBytes(0x01020304u, bytes, 0, true);
            FleetUtils.ConvertIntToBytes((ushort)0x0506, bytes, 4, false);
            Assert.Equal("04-03-02-01-05-06", BitConverter.ToString(bytes));
            byte[] small = new byte[3];
            // A four-byte value aimed at a three-byte buffer writes nothing and does not throw.
            FleetUtils.ConvertIntToBytes(0x01020304u, small, 0, true);
            Assert.Equal(new byte[3], small);
        }

        [Fact]
        public void BytesBuilderAddsReadsAndSetsInItsEndian()
        {
            var builder = new BytesBuilder();
            // The builder starts little-endian, so 0x01020304 is stored as 04 03 02 01 and the
            // short 0x0506 as 06 05.
            builder.Add(0x01020304);
            builder.Add((short)0x0506);
            Assert.Equal("04-03-02-01-06-05", BitConverter.ToString(builder.GetBytes()));
            Assert.Equal(0x01020304, builder.GetInt32(0));
            // Passing false reads the same four bytes big-endian, which gives 0x04030201.
            Assert.Equal(0x04030201, builder.GetInt32(0, false));
            builder.IsLittleEndian = false;
            builder.SetInt16(4, 0x0708);
            Assert.Equal("07-08", BitConverter.ToString(builder.GetBytes(4, 2)));
            // Three bytes from index 4 of a six-byte buffer gives null, not a short array.
            Assert.Null(builder.GetBytes(4, 3));
        }

        [Fact]
        public void ABigEndianBuilderClonesBigEndian()
        {
            var builder = new BytesBuilder { IsLittleEndian = false };
            builder.Add(0x01020304);
            // The clone keeps the big-endian setting, so the short appended to it is stored as 05
            // 06.
            BytesBuilder clone = builder.Clone();
            clone.Add((short)0x0506);
            Assert.Equal("01-02-03-04-05-06", BitConverter.ToString(clone.GetBytes()));
            Assert.Equal(0x01020304, clone.GetInt32(0));
        }

        [Fact]
        public void HexStringAddFollowsItsOwnEndianAndLeavesTheBuilderEndian()
        {
            var builder = new BytesBuilder();
            builder.Add(0x01020304);
            // With both flags true, "ABCD" is stored reversed as CD AB; with both false, "1234"
            // gives 0C 22, the decimal value of each pair, in string order.
            builder.Add("ABCD", true, true);
            builder.Add("1234", false, false);
            builder.Add((short)0x0506);
            Assert.Equal("04-03-02-01-CD-AB-0C-22-06-05", BitConverter.ToString(builder.GetBytes()));
            Assert.True(builder.IsLittleEndian);
            Assert.Equal(0x01020304, builder.GetInt32(0));
        }

        [Fact]
        public void DataSetLooksUpDisplayValuesAndIds()
        {
            var ds = new DataSet();
            DataTable table = ds.Tables.Add("BatteryChemistryType");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "NiMH");
            table.Rows.Add(2, "Li-Ion");
            // The CHEM column resolves to the BatteryChemistryType table, whose Id and Name
            // columns give both answers.
            Assert.Equal("Li-Ion", FleetUtils.GetDisplayValueFromId(ds, "CHEM", 2));
            Assert.Equal(1, FleetUtils.GetIdFromDisplayValue(ds, "BatteryChemistryType", "NiMH"));
            Assert.True(FleetUtils.IsColumnNameNeedToBeTransformed("CHEM"));
        }

        [Fact]
        public void LookUpsOfUnknownColumnsTablesAndValuesGiveTheirEmptyAnswers()
        {
            var ds = new DataSet();
            // Unknown columns or tables give an empty string or -1, and so does a null DataSet.
            Assert.Equal(string.Empty, FleetUtils.GetDisplayValueFromId(ds, "Serial", 1));
            Assert.Equal(string.Empty, FleetUtils.GetDisplayValue(ds, "RadioFamily", 1));
            Assert.Equal(-1, FleetUtils.GetIdFromDisplayValue(ds, "RadioFamily", "APX"));
            Assert.Equal(-1, FleetUtils.GetIdFromDisplayValue(null, "RadioFamily", "APX"));
        }

        [Fact]
        public void SqlEscapingBracketsWildcardsAndDoublesQuotes()
        {
            // Escape wraps [, ], * and % in brackets and doubles quotes; the radio combination
            // variant doubles them twice, so one quote becomes four.
            Assert.Equal("a[[]b[]][*][%]''", FleetUtils.Escape("a[b]*%'"));
            Assert.Equal("O''Neil", FleetUtils.Escape_Sql("O'Neil"));
            Assert.Equal("O''''Neil", FleetUtils.Escape_RadioCombinationTable("O'Neil"));
        }

        [Fact]
        public void BuildNumberShowsMajorMinorAndBuild()
        {
            Assert.Equal("4.0 (Build 123)", FleetUtils.BuildNumber("4.0.123.7"));
        }

        [Fact]
        public void RadioIdIsTheLowThreeBytesOfTheIp()
        {
            // The first octet is dropped: the octets 12, 0, 1, 2 give 0x000102, which is 258.
            Assert.Equal(258, FleetUtils.GetRadioID(IPAddress.Parse("12.0.1.2")));
            Assert.Equal(0xFFFFFF, FleetUtils.GetRadioID(IPAddress.Parse("13.255.255.255")));
        }

        [Fact]
        public void IsolatedStorageRootDirectoryIsTheMachineStoreFolder()
        {
            string dir = FleetUtils.GetIsolatedStorageRootDirectory();
            Assert.True(Directory.Exists(dir), dir);
        }
    }
}
