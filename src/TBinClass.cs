/*
 * Converts between Intel HEX text and flat binary images. A TBinClass instance holds one HEX path
 * and one BIN path. Hex2Bin parses each HEX line with TBinParseLine and writes the data in address
 * order, padding gaps with 0xFF. Bin2Hex reads the binary 16 bytes at a time and builds records
 * with TBinCreateLine, adding an extended linear address record every 64 KiB. nonDataString reuses
 * the parser to list non-data records, and each conversion deletes its output file before checking
 * its input.
 */
using System;
using System.Text;
using System.IO;

namespace FenveVo
{
    /// <summary>
    /// hex 校验行，记录下了校验和，但是却没有使用
    /// </summary>
    public class hexline
    {
        /// <summary>
        /// TBinParseLine fills length, address, type and data; it does not set the other two
        /// fields.
        /// </summary>
        public byte startDelimter;
        public byte length;
        public ushort address;
        public LineType type;
        /// <summary>
        /// Holds exactly length bytes, copied out of the decoded line.
        /// </summary>
        public byte[] data;
        public byte crc;
    }

        internal class TBinClass
        {
        #region 成员与方法
        private string hexfile;
        private string binfile;

        /**判断类是否初始化完毕**/
        public bool IsFileReady
        {
            get { return fileReady; }
            set { }
        }
        private bool fileReady = false;

        /// <summary>
        /// Hidden so that every instance is built with both paths.
        /// </summary>
        private TBinClass() { }


        /**传入的文件信息，hexfile用于处理文件，binfile是bin文件的路径，这种传入方式比较明确，楼主的设计，只要用户知道了bin文件和hex文件是一一对应的，就可以了**/

        public TBinClass(string hf, string bf)
        {
            hexfile = hf;
            binfile = bf;
        }

               

        public bool Hex2Bin() 
        {
            // The old BIN is removed before the HEX source is checked, so a missing source also
            // leaves no output.
            if (System.IO.File.Exists(binfile)) System.IO.File.Delete(binfile);
            if (!System.IO.File.Exists(hexfile)) return false;

            System.IO.FileStream fs = System.IO.File.Create(binfile);
            byte[] bbh = new byte[1024];   //临时容器
            int k;

            // Every gap and segment tail is written from this buffer in pieces of up to 1024
            // bytes, so padding reads as 0xFF bytes.
            for (k = 0; k < 1024; k++) bbh[k] = 0xFF;    //初始化好不容易内存

            int tmpaddr = 0;   //一次下载的数据最后位置
            int tmptop = 0;    //一次下载的数据最前位置，记住这两个变量的值是为了后面的数据中断做准备的
            // Only compared with zero; the value itself does not place data in the output.
            int upperAddr = 0;
            bool segmentOpen = false;   //set once a segment has begun, by an address record or data

            System.IO.StreamReader file1 = new System.IO.StreamReader(hexfile);  //读取文件

            string str = file1.ReadLine();  //读一行

            while (str != null)
            {
                hexline tmphex = TBinParseLine(str);  //解析读到的一行，最终形成一个结构类型

                if (tmphex != null)
                {
                    // Parsing stops at the end record or at a start linear address record; any
                    // lines after either are ignored.
                    if (tmphex.type == LineType.HEX_END && tmphex.length == 0) break; //判断时候到底了

                    else if (tmphex.type == LineType.HEX_START_LINEAR_ADDR)     //如果是start地址，结束读取
                    { break; }
                    else if (tmphex.type == LineType.HEX_EXTENDED_LINEAR_ADDR)    //如果是扩展地址，
                    {
                        // A record of any other length is ignored and leaves the segment state
                        // unchanged.
                        if (tmphex.length == 2)
                        {
                            upperAddr = tmphex.data[0] * 256 + tmphex.data[1];
                            // No padding is written for the first segment, before any data or
                            // address record has opened one, or when the upper address is zero.
                            if (upperAddr == 0 || !segmentOpen) { }
                            else        //分段，每次处理一个段的数据然后判断是否写入的文件的最后一个地址是否对齐，如果没有对其则填补ff在保存
                            {
                                // Pads the rest of the segment, so the next one starts on a 65536
                                // boundary. For example, tmpaddr 0xF000 gives 4096 bytes, which is
                                // 4 blocks with remainder 0. The first segment, for example 0800 in
                                // a flash image, starts the BIN file; each later nonzero record
                                // advances exactly one segment, so segments must be consecutive.
                                int tmpLen = 65536 - tmpaddr;
                                int nums = tmpLen / 1024;
                                for (k = 0; k < nums; k++) fs.Write(bbh, 0, 1024);
                                int tmpresidue = tmpLen % 1024;
                                fs.Write(bbh, 0, tmpresidue);
                            }
                            // Data in the new segment is expected from address 0 again, so a first
                            // record at 0x0100 would be preceded by 256 bytes of 0xFF.
                            tmpaddr = tmptop = 0;   			//初始化参数
                            segmentOpen = true;
                        }
                    }
                    else if (tmphex.type == LineType.HEX_START_SEG_ADDR)  //先扔着，其实这两种原来就不是一起的，只不过NewBit太倔强了，把他们绑在了一起
                    {
                    }
                    else if(tmphex.type == LineType.HEX_DATA)
                    {
                        segmentOpen = true;
                        if (tmphex.address >= 0x2C70) tmphex.crc = 0;  //用Hex2Bin软件转换的带有ffff,ffff,xxxx其中xxxx是checkSum值，我使用的库文件
															//自做自己的checkSum值校验，根据测试，他的校验其实是不在乎前面是什么值的，即
															//当使用FBL自己带过的sum值作为输入，他的输出是f7f6,但是如果你用hex2bin的ee72作为输入
															//那么他的校验值就是8f90，所以后4位不重要
                        if (tmphex.address == tmpaddr)    //检测时候文件连续
                        {
                            // A contiguous record is written as is, and tmpaddr moves to the byte
                            // after it; for example, address 0x0010 with 16 bytes gives 0x0020.
                            fs.Write(tmphex.data, 0, tmphex.length);
                            tmptop = tmphex.address;
                            tmpaddr = tmptop + tmphex.length;
                        }
                        else        //如果不连续，填补填补0XFF
                        {
                            // The gap before this record is padded with 0xFF. For example, from
                            // tmpaddr 0x0010 to a record at 0x0420 is 1040 bytes: one 1024-byte
                            // block plus 16.
                            int tmpLen = tmphex.address - tmpaddr;
                            int nums = tmpLen / 1024;
                            
                            for (k = 0; k < nums; k++) fs.Write(bbh, 0, 1024); 

                            int tmpresidue = tmpLen % 1024;

                            fs.Write(bbh, 0, tmpresidue);
                            fs.Write(tmphex.data, 0, tmphex.length);

                            tmptop = tmphex.address;
                            tmpaddr = tmptop + tmphex.length;
                        }

                    }
                }

                str = file1.ReadLine();
            }


            file1.Close();
            fs.Close();

            // Reaching this point counts as success, whether the loop ended at an end record, a
            // start record or the end of the text.
            return true;

        }
        public bool Bin2Hex()
        {
            // The old HEX is deleted before the BIN source is checked, as in Hex2Bin.
            if (System.IO.File.Exists(hexfile)) System.IO.File.Delete(hexfile);
            if (!System.IO.File.Exists(binfile)) return false;

            System.IO.StreamWriter objHexWriter = new System.IO.StreamWriter(hexfile);
            System.IO.FileStream ff = System.IO.File.OpenRead(binfile);

            int bottom = 0x0000;
            int top = 0x000;

            string str;
            byte[] bb = new byte[2];
            // bb is still all zeros, so the file opens with an upper address of 0000:
            // :020000040000FA.
            str = TBinCreateLine(2, 0, LineType.HEX_EXTENDED_LINEAR_ADDR, bb);
            objHexWriter.WriteLine(str);


            byte[] g=new byte[16];
            // Reads up to 16 bytes per row. An empty file gives 0 at once, and the output then
            // holds only the opening address record and the end record.
            int num = ff.Read(g,0,16);
            while (g!=null)
            {
                byte[] childTmp1;
                if (num == 16)
                {
                    // A full row uses g itself; its text is built before the next Read refills it.
                    childTmp1 = g;
                }
                else if (num > 0)
                {
                    childTmp1 = new byte[num];
                    for (int k = 0; k < num; k++)
                        childTmp1[k] = g[k];
                }
                else
                {
                    break;
                }

                if (bottom == 0x10000)
                {
                    // Each further 64 KiB opens with an extended linear address record holding
                    // the next upper 16 bits, and the row addresses start again at 0000.
                    top++;
                    // For example, after 65536 bytes top becomes 1 and the record is
                    // :020000040001F9.
                    bb[0] = (byte)(top >> 8);
                    bb[1] = (byte)top;
                    str = TBinCreateLine(2, 0, LineType.HEX_EXTENDED_LINEAR_ADDR, bb);
                    objHexWriter.WriteLine(str);
                    bottom = 0;
                }
                str = TBinCreateLine(num, bottom, LineType.HEX_DATA, childTmp1);
                objHexWriter.WriteLine(str);
                // Rows step by 0x10 within a 64 KiB segment, so addresses print as four hex
                // digits.
                bottom += 0x10;
                num = ff.Read(g, 0, 16);

            }
            

            // The end record carries no data: :00000001FF.
            str = TBinCreateLine(0, 0, LineType.HEX_END, null);
            objHexWriter.WriteLine(str);

            objHexWriter.Close();
            ff.Close();
            return true;
        }

        /// <summary>
        /// Collects the text of each record that is not a data record, each followed by CRLF.
        /// </summary>
        public string nonDataString()
        {
            StringBuilder lBuilder = new StringBuilder();
            System.IO.StreamReader objHexReader = new System.IO.StreamReader(hexfile);
            string line;
            line=objHexReader.ReadLine();
            while (line != null)
            {
                hexline lTmpLine;
                lTmpLine = this.TBinParseLine(line);
                // A blank line, a line without ':' or with a bad checksum yields null and is
                // skipped, as Hex2Bin skips it.
                if (lTmpLine != null && lTmpLine.type != LineType.HEX_DATA)
                {
                    lBuilder.AppendFormat("{0}\r\n",line);
                }
                line = objHexReader.ReadLine();
            }

            objHexReader.Close();
            return lBuilder.ToString();

        }
        #endregion 
        #region 内部调用方法

        /// <summary>
        /// 读取hex文件按行解析
        /// </summary>
        /// <param name="str">传入的读取行的字符串</param>
        /// <returns>返回一个构造类hexline</returns>
        private hexline TBinParseLine(string str)
        {
            // A line without a leading ':' yields null, as does a line whose hex text fails to
            // decode.
            if (str.StartsWith(":"))
            {
                byte[] lBuf = THConvertLib.THConvert.String2Hexbytes(str.Substring(1));
                if (lBuf == null) return null;

                byte lChk = 0;
                // Sums every byte, checksum included, in byte arithmetic, so a valid line totals
                // 0. For example, :020000040800F2 gives 02+04+08+F2 = 0x100, which wraps to 0.
                foreach (byte num in lBuf) lChk += num;    //先检查一遍行的一致性
                if (lChk != 0) return null;

                byte llen;
                llen = lBuf[0];
                byte[] tmp0 = new byte[llen];
                // The data starts after the four header bytes: length, address high, address low
                // and type.
                for (int k = 0; k < llen; k++) tmp0[k] = lBuf[k + 4];

                hexline retHexLine = new hexline();

                retHexLine.length = llen;
                // The address is big-endian; for example, bytes 08 00 give 0x0800.
                retHexLine.address = (ushort)(lBuf[1] * 256 + lBuf[2]);
                // Any type byte is cast, including values outside the enum.
                retHexLine.type = (LineType)lBuf[3];
                retHexLine.data = tmp0;

                return retHexLine;

            }
            else return null;
            
        }

        /// <summary>
        /// 将相关以下数据构造出来一行hex文件信息
        /// </summary>
        /// <param name="len">数据长度</param>
        /// <param name="address">hex文件入口地址</param>
        /// <param name="type">decode方式，一般需要4/2/1/0等几种</param>
        /// <param name="data">相关数据</param>
        /// <returns>构造出来的字符串（该字符串需要直接写入文件）</returns>
        private string TBinCreateLine(int len, int address, LineType type, byte[] data)
        {
            StringBuilder str = new StringBuilder();

            //先拼接头部四个字节
            str.AppendFormat("{0:X2}", len);
            // The address prints with at least four digits, so callers keep it below 0x10000; the
            // type prints as its numeric code.
            str.AppendFormat("{0:X4}{1:X2}",address , System.Convert.ToByte(type));

            //拼接数据域
            if (data != null)
            {
                // The ' ' separator passed in is stripped, so the data bytes follow the header
                // with no gaps.
                str.Append(THConvertLib.THConvert.Hexbytes2String(data, ' ').Replace(" ", ""));

            }

            //求校验产生最终结果
            byte[] lDbuf = THConvertLib.THConvert.String2Hexbytes(str.ToString());

            byte cSum1 = 0;
            foreach (byte ltmp in lDbuf)
            {
                cSum1 += ltmp;
            }
            // This is the two's complement of the byte sum, and a sum of 0 gives 0x100, which the
            // cast turns back to 0. For example, 02+04+00+01 = 7 gives F9.
            cSum1 = (byte)(0x100 - cSum1);
            str.AppendFormat("{0:X2}", cSum1);

            return ":" + str.ToString();

        }
                #endregion
    }

}
