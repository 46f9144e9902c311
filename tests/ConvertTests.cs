/*
 * xUnit tests that drive the Bin2Hex, Hex2Bin and Form1 windows through their named controls and
 * check the files they write against known bytes and Intel HEX lines. xUnit builds a new instance
 * for each test, so every test gets its own temporary folder, made in the constructor and deleted
 * with its contents in Dispose. The Convert helper types both paths, clicks Convert, returns the
 * first status-bar item's text and then disposes the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenveVo;
using Xunit;

// The forms share one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HexBin.Tests
{
    public class ConvertTests : IDisposable
    {
        /// <summary>
        /// Status-bar text expected after a successful conversion.
        /// </summary>
        const string Ok = "转换成功,FenveVo 感谢你的支持！";
        /// <summary>
        /// Status-bar text expected when the source file cannot be used.
        /// </summary>
        const string BadPath = "非法文件路径!";

        static readonly byte[] Bin20 = Enumerable.Range(0, 20).Select(i => (byte)i).ToArray();

        // Bin20 as Bin2Hex writes it.
        static readonly string[] Hex20 =
        {
            ":020000040000FA",
            ":10000000000102030405060708090A0B0C0D0E0F78",
            ":0400100010111213A6",
            ":00000001FF",
        };

        /// <summary>
        /// A fresh GUID name per instance keeps one test's files apart from another's.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ConvertTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        string PathOf(string name) { return Path.Combine(dir, name); }

        /// <summary>Types both paths into the window, clicks Convert and reads the status bar.</summary>
        static string Convert(ConvertForm form, string source, string destination)
        {
            // The window is disposed only after the status text has been read.
            using (form)
            {
                form.Show();
                form.Controls["tbxSrcPath"].Text = source;
                form.Controls["tbxDestPath"].Text = destination;
                ((Button)form.Controls["btnConvert"]).PerformClick();
                return ((StatusStrip)form.Controls["sspBottom"]).Items[0].Text;
            }
        }

        [Fact]
        public void Bin2HexWindowWritesIntelHex()
        {
            // Bin20 fits in one 16-byte record plus a 4-byte record at 0x0010, whose checksum is
            // 0x100 minus 04+00+10+00+10+11+12+13 = 0x5A, which gives A6.
            File.WriteAllBytes(PathOf("a.bin"), Bin20);

            Assert.Equal(Ok, Convert(new Bin2Hex(), PathOf("a.bin"), PathOf("a.hex")));
            Assert.Equal(Hex20, File.ReadAllLines(PathOf("a.hex")));

            // A missing source must leave no destination file behind.
            Assert.Equal(BadPath, Convert(new Bin2Hex(), PathOf("none.bin"), PathOf("b.hex")));
            Assert.False(File.Exists(PathOf("b.hex")));
        }

        [Fact]
        public void Hex2BinWindowFillsGapsAndSegmentsAndSkipsBadLines()
        {
            // Segment 0001 puts the 0x11 at absolute 0x10000, so the image is 0x10001 bytes long
            // with the gaps set to FF. The bad line sums 02+00+20+00+EE+EE = 0x1FE, so its
            // checksum should be 02, not 00. That line and the text line are skipped, and the
            // record after the end record is ignored.
            File.WriteAllLines(PathOf("a.hex"), new[]
            {
                ":020000040000FA",
                ":02000000AABB99",
                "not a record",
                ":02001000CCDD45",
                ":02002000EEEE00", // bad checksum
                ":020000040001F9",
                ":0100000011EE",
                ":00000001FF",
                ":010000009966",  // after the end record
            });

            Assert.Equal(Ok, Convert(new Hex2Bin(), PathOf("a.hex"), PathOf("a.bin")));
            byte[] expected = Enumerable.Repeat((byte)0xFF, 0x10001).ToArray();
            expected[0] = 0xAA; expected[1] = 0xBB;
            expected[0x10] = 0xCC; expected[0x11] = 0xDD;
            expected[0x10000] = 0x11;
            Assert.Equal(expected, File.ReadAllBytes(PathOf("a.bin")));

            // A flash image's first segment, here 0800, starts the BIN file.
            File.WriteAllLines(PathOf("flash.hex"), new[] { ":020000040800F2", ":04000000DEADBEEFC4", ":00000001FF" });
            // The output starts at base 0x08000000, so only the four data bytes are written.
            Assert.Equal(Ok, Convert(new Hex2Bin(), PathOf("flash.hex"), PathOf("flash.bin")));
            Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, File.ReadAllBytes(PathOf("flash.bin")));

            Assert.Equal(BadPath, Convert(new Hex2Bin(), PathOf("none.hex"), PathOf("b.bin")));
        }

        [Theory]
        [InlineData(0x10000, false)]
        [InlineData(70 * 1024, true)]
        public void BinaryOver64KiBRoundTripsThroughExtendedAddress(int size, bool segmented)
        {
            // 0x10000 is not a multiple of 251, so a byte written at the wrong address would not
            // match. Exactly 0x10000 bytes fit in segment 0, while 70 KiB (71680 bytes) needs
            // segment 1.
            byte[] data = Enumerable.Range(0, size).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(PathOf("a.bin"), data);

            Assert.Equal(Ok, Convert(new Bin2Hex(), PathOf("a.bin"), PathOf("a.hex")));
            Assert.Equal(segmented, File.ReadAllLines(PathOf("a.hex")).Contains(":020000040001F9"));
            Assert.Equal(Ok, Convert(new Hex2Bin(), PathOf("a.hex"), PathOf("b.bin")));
            Assert.Equal(data, File.ReadAllBytes(PathOf("b.bin")));
        }

        [Fact]
        public void Form1ListsConvertsWritesBackAndCompares()
        {
            // The trailing empty line checks that a blank last line is accepted.
            File.WriteAllLines(PathOf("fw.hex"), Hex20.Concat(new[] { "" }));
            using (Form1 form = new Form1())
            {
                form.Show();
                Control any = form.Controls["tbxAny"];
                Action<string> click = name => ((Button)form.Controls[name]).PerformClick();
                // Both boxes take a name without an extension; the window adds .hex or .bin.
                form.Controls["tbxHex"].Text = PathOf("fw");
                form.Controls["tbxBin"].Text = PathOf("fw");

                click("button1");
                // After "start", the listing holds only the address and end records of Hex20, not
                // its data records.
                Assert.Equal("start:020000040000FA\r\n:00000001FF\r\n", any.Text);

                click("btnConvert");
                Assert.Equal("startOver", any.Text);
                Assert.Equal(Bin20, File.ReadAllBytes(PathOf("fw.bin")));

                form.Controls["tbxHex"].Text = PathOf("back");
                click("btnBack");
                Assert.Equal(Hex20, File.ReadAllLines(PathOf("back.hex")));

                form.Controls["tbxHex"].Text = PathOf("fw");
                // Compare adds to the existing text, so the box is cleared before each comparison.
                any.Text = "";
                click("btnCompare");
                Assert.Equal("0000 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F\r\n0010 10 11 12 13\r\n", any.Text);

                // Compare has let go of both files, and shows the first row that differs.
                File.WriteAllBytes(PathOf("fw.bin"), new byte[] { 0, 1, 0x99 });
                File.WriteAllBytes(PathOf("ref.bin"), Bin20);
                form.Controls["tbxBin"].Text = PathOf("ref");
                any.Text = "";
                click("btnCompare");
                // The first row comes from fw.bin (tbxHex's name) and the second from ref.bin.
                Assert.Equal("0000 00 01 99\r\n0000 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F\r\n", any.Text);

                form.Controls["tbxBin"].Text = PathOf("none");
                click("btnCompare");
                Assert.Equal("File doesn't exsit!", any.Text);
            }
        }
    }
}
