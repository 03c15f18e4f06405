/*
 * Works with a USB hardware lock through native ROCKEY2.DLL calls to decide whether the running
 * copy gets full or limited rights, and can write a registration code and company name into the
 * lock. CheckLock is the main path. It finds and opens the lock and uses Encode1 to derive two
 * letter codes from the lock's hardware ID. It then reads the stored code, company and lock number
 * from blocks 0 and 4, and grants full rights when the stored code matches either derived code.
 * Register uses the DogSN1 and DogSN2 values that CheckLock sets, so CheckLock must run first.
 * GetError turns the hex text of a native error code into a message.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Common
{
    public class GreenDog
    {
        //加密锁检查
        //DLL函数
        #region Declare Function
        private const int RY_FIND = 1;
        private const int RY_FIND_NEXT = 2;
        private const int RY_OPEN = 3;
        private const int RY_CLOSE = 4;
        private const int RY_READ = 5;
        private const int RY_WRITE = 6;
        private const int RY_RANDOM = 7;
        private const int RY_SEED = 8;
        private const int RY_WRITE_USERID = 9;
        private const int RY_READ_USERID = 10;
        private const int RY_SET_MOUDLE = 11;
        private const int RY_CHECK_MOUDLE = 12;
        private const int RY_WRITE_ARITHMETIC = 13;
        private const int RY_CALCULATE1 = 14;
        private const int RY_CALCULATE2 = 15;
        private const int RY_CALCULATE3 = 16;
        private const int RY_DECREASE = 17;

        private const int AUTO_MODE = 0;
        private const int HID_MODE = -1;

        [DllImport("Rockey4ND.DLL", SetLastError = true)]
        public static extern int Rockey(int fcode, int handle, long lp1, long lp2, int p1, int p2, int p3, int p4, object buffer);

        #region FT esdGreenLock级加密狗

        /// <summary>
        /// 读指定的加密狗内存的内容
        /// </summary>
        /// <param name="et99handle">加密狗句柄</param>
        /// <param name="et99offset">读取的起始偏移地址</param>
        /// <param name="et99len">数据长度</param>
        /// <param name="et99read">该返回值在EsdGreenLock中是没有意义的</param>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern long et_Read(long et99handle, int et99offset, int et99len, byte et99read);

        /// <summary>
        ///表示查询型号加密,esdGreenLock中et99pid的定义最好有有构结的表达,如
        /// struct __stdcall PID
        /// {  //Set PID struct alignment by 1 byte ,
        ///    //make esdGreenLock of Windows C API be compatible.
        ///    WORD p1;
        ///    WORD p2;
        ///    DWORD p3;
        ///    DWORD p4;
        /// };
        /// </summary>
        /// <param name="et99pid"></param>
        /// <param name="et99count"></param>
        /// <returns></returns>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern long et_FindToken(object et99pid, int et99count);

        /// <summary>
        ///打开一个shareMode方式的句柄, esdGreenLock都是多用户的
        /// </summary>
        /// <param name="et99handle">加密狗句柄</param>
        /// <param name="et99pid">加密狗ID</param>
        /// <param name="et99index">加密狗序列号</param>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern long et_OpenToken(long et99handle, object et99pid, int et99index);

        /// <summary>
        /// 关闭一个句柄
        /// </summary>
        /// <param name="et99handle">加密狗句柄</param>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern long et_CloseToken(long et99handle);

        /// <summary>
        /// 写指定的加密狗内存的内容
        /// </summary>
        /// <param name="et99handle">加密狗句柄</param>
        /// <param name="et99offset">写入的起始偏移地址</param>
        /// <param name="et99len">数据长度</param>
        /// <param name="et99write">源数据在内存中的起始地址，指向你要写数据的起始地址</param>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern int et_Write(long et99handle, int et99offset, int et99len, byte et99write);

        /// <summary>
        /// 做密码判别的函数
        /// </summary>
        /// <param name="et99handle">加密狗句柄</param>
        /// <param name="et99flag">{=0,user   pin; =1,admin   pin}</param>
        /// <param name="et99pin">密码</param>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern long et_Verify(long et99handle, int et99flag, object et99pin);

        /// <summary>
        /// 读取加密狗里的硬件码
        /// </summary>
        /// <param name="et99handle">加密狗句柄</param>
        /// <param name="et99sn">硬件码</param>
        [DllImport("FT_ET99_API.DLL", SetLastError = true)]
        public static extern long et_GetSN(long et99handle, byte et99sn);
        #endregion FT esdGreenLock

        #region RY2.DLL
        /// <summary>
        /// Opens the lock that matches uid and fills hid with the lock's hardware ID. Callers treat
        /// a negative return as an error code and any other return as the handle for the later RY2
        /// calls.
        /// </summary>
        [DllImport("ROCKEY2.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi,
        SetLastError = true)]
        public static extern int RY2_Open(int mode, uint uid, ref uint hid);

        [DllImport("ROCKEY2.DLL", SetLastError = true)]
        public static extern int RY2_GenUID(int handle, ref uint uid, string seed, int isProtect);

        /// <summary>
        /// Takes the first byte of a managed array by ref, so the native side gets the address of
        /// the array's start; Register passes buffer[0] this way.
        /// </summary>
        [DllImport("ROCKEY2.DLL", SetLastError = true)]
        public static extern int RY2_Write(int handle, int block_index, ref byte buffer512);

        [DllImport("ROCKEY2.DLL", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern long RY2_Read(int handle, int block_index, StringBuilder buffer512);

        [DllImport("ROCKEY2.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern long RY2_Read(int handle, int block_index, ref byte buffer512);

        /// <summary>
        /// CheckLock uses this byte[] overload; it checks the int result for a negative error code.
        /// </summary>
        [DllImport("ROCKEY2.DLL", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int RY2_Read(int handle, int block_index, byte[] buffer512);

        [DllImport("ROCKEY2.DLL", SetLastError = true)]
        public static extern void RY2_Close(int handle);

        /// <summary>
        /// IsInsertLock and CheckLock treat a positive result as "a lock is present" and zero or
        /// less as no lock.
        /// </summary>
        [DllImport("ROCKEY2.DLL", SetLastError = true)]
        public static extern int RY2_Find();
        #endregion RY2.DLL

        #endregion Declare Function

        /// <summary>
        /// CheckLock raises this as soon as RY2_Find reports a lock, before the lock is opened or
        /// its code checked, so handlers run even when the check later fails.
        /// </summary>
        public event EventHandler FindedLocked;

        private byte[] key = new byte[4];
        private bool m_IshaveUID = false;
        /// <summary>
        /// Holds the last native return value; IsInsertLock and CheckLock share it and overwrite it
        /// at each step.
        /// </summary>
        private int m_TempReturn;
        /// <summary>
        /// CheckLock sets this to the GetError message of the most recent failed native call;
        /// nothing here clears it after a later success.
        /// </summary>
        private string ErrorString = string.Empty;
        private int block_index;
        /// <summary>
        /// RY2_Open fills this with the hardware ID. CheckLock resets it to 0 before opening, while
        /// Register passes whatever value it already holds.
        /// </summary>
        private uint hid;
        private uint uid;
        /// <summary>
        /// CheckLock allocates this in each call and reuses it for both block reads, so the block 4
        /// read overwrites block 0's bytes after they have been decoded.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        /// Set to DogSN when CheckLock or Register succeeds.
        /// </summary>
        public string RegCode { get; set; }

        /// <summary>
        /// Decimal text of the hid value returned by RY2_Open.
        /// </summary>
        public string LockHardwareID { get; private set; } = string.Empty;

        /// <summary>
        /// Encode1 of the full decimal hardware ID; its first 10 characters are one accepted code.
        /// </summary>
        public string DogSN1 { get; set; }

        /// <summary>
        /// Encode1 of the last five digits of the hardware ID; Encode1 gives two letters per digit,
        /// so this is exactly ten letters.
        /// </summary>
        public string DogSN2 { get; set; }

        /// <summary>
        /// The stored code: the first 10 characters of block 0, with spaces trimmed.
        /// </summary>
        public string DogSN { get; set; }

        /// <summary>
        /// First 10 characters of block 4, with spaces and NUL characters trimmed.
        /// </summary>
        public string LockNumber { get; private set; } = string.Empty;

        /// <summary>
        /// The 30 characters that follow the code in block 0, with spaces and NULs trimmed.
        /// </summary>
        public string CompanyName { get; private set; } = string.Empty;

        /// <summary>
        /// Handle from RY2_Open; both CheckLock and Register assign it.
        /// </summary>
        public int Handle { get; set; }

        /// <summary>
        /// Only probes for a lock without opening it; returns true when RY2_Find returns a positive
        /// value.
        /// </summary>
        public bool IsInsertLock()
        {
            m_TempReturn = RY2_Find();
            return m_TempReturn > 0;
        }

        /// <summary>
        /// A successful CheckLock or Register sets this to true; nothing in this class sets it back
        /// to false.
        /// </summary>
        public bool IsOfficialUser { get; set; } = false;

        /// <summary>
        /// Native error codes as unsigned values. Returned as a 32-bit int they are negative, which
        /// is why callers test for &lt; 0 and pass their ToString("X") text, such as "A0100007", to
        /// GetError.
        /// </summary>
        private const uint RY2ERR_WRITE_PROTECT          = 0xA0100006; //试图改写已经写保护的硬件(操作错误)
        private const uint RY2ERR_OPEN_DEVICE				= 0xA0100007; //打开设备错(Windows 错误)
        private const uint RY2ERR_READ_REPORT				= 0xA0100008; //读记录错(Windows 错误)
        private const uint RY2ERR_WRITE_REPORT				= 0xA0100009; //写记录错(Windows 错误)
        private const uint RY2ERR_SETUP_DI_GET_DEVICE_INTERFACE_DETAIL = 0xA010000A; //内部错误(Windows 错误)
        private const uint RY2ERR_GET_ATTRIBUTES			= 0xA010000B; //内部错误(Windows 错误)
        private const uint RY2ERR_GET_PREPARSED_DATA		= 0xA010000C; //内部错误(Windows 错误)
        private const uint RY2ERR_GETCAPS					= 0xA010000D; //内部错误(Windows 错误)
        private const uint RY2ERR_FREE_PREPARSED_DATA		= 0xA010000E; //内部错误(Windows 错误)
        private const uint RY2ERR_FLUSH_QUEUE				= 0xA010000F; //内部错误(Windows 错误)
        private const uint RY2ERR_SETUP_DI_CLASS_DEVS		= 0xA0100010; //内部错误(Windows 错误)
        private const uint RY2ERR_GET_SERIAL				= 0xA0100011; //内部错误(Windows 错误)
        private const uint RY2ERR_GET_PRODUCT_STRING		= 0xA0100012; //内部错误(Windows 错误)
        private const uint RY2ERR_TOO_LONG_DEVICE_DETAIL	= 0xA0100013; //内部错误
        private const uint RY2ERR_UNKNOWN_DEVICE			= 0xA0100020; //未知的设备(硬件错误)
        private const uint RY2ERR_VERIFY					= 0xA0100021; //操作验证错误(硬件错误)
        private const uint RY2ERR_UNKNOWN_ERROR			= 0xA010FFFF; //未知错误(硬件错误)
        private const uint RY2ERR_SUCCESS					= 0x00000000; //成功，没有错误
                                                                          // 错误码：有些错误码不可能在该系统中发生，这里列出，仅仅是为了兼容 xp 系统
        private const uint RY2ERR_NO_SUCH_DEVICE			= 0xA0100001; //没有找到给定要求的设备(参数错误)
        private const uint RY2ERR_NOT_OPENED_DEVICE		= 0xA0100002; //在调用此功能前需要先调用 RY2_Open 打开设备(操作错误)
        private const uint RY2ERR_WRONG_UID				= 0xA0100003; //给出的 UID 错误(参数错误)
        private const uint RY2ERR_WRONG_INDEX				= 0xA0100004; //读写操作给出的块索引错误(参数错误)
        private const uint RY2ERR_TOO_LONG_SEED			= 0xA0100005; //调用 GenUID 功能的时候，给出的 seed 字符串长度超过了 64 个字节(参数错误)


        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="strRegcode"></param>
        /// <returns></returns>
        public bool Register(string strRegcode, string companyName)
        {
            // Builds "|code1|code2|" from the first 10 characters of DogSN1 and DogSN2
            // (RY_READ_USERID is 10). Both must already be set by CheckLock; otherwise this line
            // throws on null.
            string _registerCode = "|" + DogSN1.Substring(0, RY_READ_USERID) + "|" + DogSN2.Substring(0, RY_READ_USERID) + "|";
           
            if (true)
            {

                // Wrapping the candidate in pipes turns Contains into an exact match against one
                // of the two ten-letter codes. A full code matches, but a prefix such as its first
                // five letters does not, and neither does an empty string.
                if (_registerCode.Contains("|" + strRegcode + "|"))
                {
                    //网络校验无问题时，写入加密锁序列号、模块使用、DLL运行日志
                    string writeCode = strRegcode + string.Empty.PadLeft(RY_READ_USERID - strRegcode.Length, ' ');
                    // Pads the company to 40 characters, so the text is 50 characters with the
                    // company starting at offset 10, where CheckLock reads it back; a name longer
                    // than 40 throws here.
                    writeCode = writeCode + companyName + string.Empty.PadLeft(40 - companyName.Length, ' ');
                    // Encoded with Encoding.Default, the same encoding CheckLock uses to decode
                    // block 0.
                    byte[] buffer = System.Text.Encoding.Default.GetBytes(writeCode);
                    // Opens the lock again with the same uid that CheckLock uses, instead of
                    // reusing the current Handle.
                    Handle = RY2_Open(1, 0x6062E29C, ref hid);
                    // A negative int here is an error code; for example, 0xA0100007 formats with
                    // "X" as "A0100007", and GetError returns the open-device message.
                    if (Handle < 0)
                    {
                        string s = GetError(Handle.ToString("X"));
                        Log.GetInstance().Info(s);
                        return false;
                    }
                    // Writes block 0, so the next CheckLock reads this code as DogSN and the
                    // company from offset 10.
                    var result = RY2_Write(Handle, 0, ref buffer[0]);
                    // Any nonzero result counts as failure and is logged with its message.
                    if (result != 0)
                    {
                        string s = GetError(result.ToString("X"));
                        Log.GetInstance().Info(s);
                        return false;
                    }
                    // Rights are granted in memory right away, with RegCode taken from DogSN as
                    // last read by CheckLock.
                    RegCode = DogSN;
                    IsOfficialUser = true;
                    return true;
                }
            }
            else
            {
                if (_registerCode == strRegcode)
                {
                    //网络校验无问题时，写入加密锁序列号、模块使用、DLL运行日志
                    string writeCode = strRegcode + string.Empty.PadLeft(RY_CALCULATE3 - strRegcode.Length, ' ');
                    byte[] buffer = System.Text.Encoding.Default.GetBytes(writeCode);
                    var result = et_Write(Handle, 20, writeCode.Length, buffer[0]);

                    writeCode = companyName + string.Empty.PadLeft(30 - companyName.Length, ' ');
                    buffer = System.Text.Encoding.Default.GetBytes(writeCode);
                    result = et_Write(Handle, 37, writeCode.Length, buffer[0]);

                    return true;
                }
            }
            // Reached when strRegcode matches neither derived code.
            return false;
        }

        /// <summary>
        /// 检查加密锁
        /// </summary>
        /// <returns></returns>
        public UserRightType CheckLock()
        {
            // Any exception on the way is logged and gives RightLimit. One example is a hardware
            // ID shorter than five digits, which makes the Substring below throw.
            try
            {
                // Sized for one 512-byte block.
                buffer = new byte[0x200];
                string hasuid = zydh;

                m_TempReturn = RY2_Find();
                // No lock present: limited rights, and FindedLocked is not raised.
                if (m_TempReturn <= 0)
                {
                    return UserRightType.RightLimit;
                }
                else
                {
                    //找到指定加密狗
                    FindedLocked?.Invoke(this, EventArgs.Empty);

                    // hid is cleared before RY2_Open fills it with this lock's hardware ID.
                    hid = 0;
                    uid = 0x6062E29C;
                    m_TempReturn = RY2_Open(1, uid, ref hid);
                    // A negative return is an error code; its message is kept in ErrorString.
                    if (m_TempReturn < 0)
                    {
                        ErrorString = GetError(m_TempReturn.ToString("X"));
                        return UserRightType.RightLimit;
                    }
                    else
                    {
                        // On success the return value is the handle used by both reads below.
                        Handle = m_TempReturn;
                        LockHardwareID = hid.ToString();
                        // Decimal digits of the hardware ID. For example, hid 123456789 gives
                        // "123456789": DogSN1 encodes all nine digits into 18 letters, and DogSN2
                        // encodes "56789" into 10 letters.
                        var _temp = (Math.Abs((long)hid)).ToString();
                        DogSN1 = Encode1(_temp);
                        DogSN2 = Encode1(_temp.Substring(_temp.Length - 5, 5));

                        block_index = 0;
                        //read dog sn
                        m_TempReturn = RY2_Read(Handle, block_index, buffer);
                        if (m_TempReturn < 0)
                        {
                            ErrorString = GetError(m_TempReturn.ToString("X"));
                            return UserRightType.RightLimit;
                        }
                        else
                        {
                            // Block 0 layout as Register writes it: characters 0 to 9 hold the
                            // code and the company starts at 10. Here DogSN trims only spaces, and
                            // CompanyName also strips NULs.
                            var ss = System.Text.Encoding.Default.GetString(buffer);
                            DogSN = ss.Substring(0, RY_READ_USERID).Trim();
                            CompanyName = ss.Substring(RY_READ_USERID, 30).Trim().Trim('\0');

                            // Block 4 holds the lock number in its first 10 characters.
                            block_index = 4;
                            //read dog logNumber
                            m_TempReturn = RY2_Read(Handle, block_index, buffer);
                            if (m_TempReturn < 0)
                            {
                                ErrorString = GetError(m_TempReturn.ToString("X"));
                                Log.GetInstance().Info("user right is limit :" + ErrorString);
                                return UserRightType.RightLimit;
                            }
                            else
                            {
                                var tempString = System.Text.Encoding.Default.GetString(buffer);
                                LockNumber = tempString.Substring(0, RY_READ_USERID).Trim().Trim('\0');


                                string _registerCode = "|" + DogSN1.Substring(0, RY_READ_USERID) + "|" + DogSN2.Substring(0, RY_READ_USERID) + "|";
                                // Full rights only when the stored code equals one of the two
                                // codes derived from this lock's own hardware ID, which ties the
                                // stored code to that ID.
                                if (_registerCode.Contains("|" + DogSN + "|"))
                                {
                                    RegCode = DogSN;
                                    IsOfficialUser = true;
                                    return UserRightType.RightFull;
                                }
                                else
                                {
                                    return UserRightType.RightLimit;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
                return UserRightType.RightLimit;
            }
        }

        /// <summary>
        /// 字节数组倒序转为十六进制字符串
        /// </summary>
        /// <param name="ByteArray"></param>
        /// <param name="lSize"></param>
        /// <returns></returns>
        private string HexToString(byte[] ByteArray, int lSize)
        {
            string s = string.Empty;
            // Walks from lSize-1 down to 0, so the output is byte-reversed; for example, {0x01,
            // 0xAB} with lSize 2 gives "AB01". An lSize larger than the array throws.
            for (int i = lSize - 1; i >= 0; i--)
            {
                // ToString("X") drops a leading zero, so PadLeft keeps two digits per byte; for
                // example, 0x0A becomes "0A".
                s += ByteArray[i].ToString("X").PadLeft(2, '0');
            }
            return s;
        }

        private bool boojj = false; //运行环境
        private bool boodog1 = false;
        private bool boozcb = false;
        private bool boono = false; //模块是否正确授权
        private bool boodog = false; //软件狗是否授权成功
        private bool boowlb = false;
        private long ethandle;
        private string readstr;
        private bool boodog2 = false;
        private long lp1;
        private long lp2;
        private int p3;
        private int p4;
        private string zcdwmc;
        private string txt;

        private string dno;
        private bool boobswlb;

        private string zydh; //模块代号
        private string dkid;
        private string strip;
        private string strip1;

        /// <summary>
        /// 用来解析所有加密狗内容及模块号
        /// </summary>
        private void cheumc()
        {
            string strmc = "";
            if (strmc == "")
            {
                string mmm = "";

                txt = zydh;
                if (strmc.IndexOf(txt) >= 0)
                {
                    boono = true;
                    boodog1 = true;
                }
                else
                {
                    MessageBox.Show("当前产品与加密锁不符合,请与星河科技联系!" + zydh);
                    Application.Exit();
                }
            }
            else
            {
                MessageBox.Show("加密狗型号不正确,请与星河科技联系!");
                Application.Exit();
            }
        }

        /// <summary>
        /// 加密狗序列号加密
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string Encode1(string s)
        {
            // Four-byte key that is cycled over the input bytes below.
            byte[] b1 = new byte[4];
            byte[] b2 = System.Text.Encoding.Default.GetBytes(s);
            byte[] b3 = System.Text.Encoding.Default.GetBytes(s);
            int i, j;
            int k = b1.Length;

            // Each byte is XORed with key byte i % 4, so the key repeats every four input bytes.
            for (i = 0; i < b2.Length; i++)
            {
                j = i % k;
                b2[i] = System.Convert.ToByte(b2[i] ^ b1[j]);
            }
            // Sixteen letters: each byte becomes two letters, the low four bits (b % 16) first and
            // then the high four bits (b / 16). For example, a byte of 53 gives "F" then "D". The
            // output is always twice as long as the input's byte count.
            string CC = "ABCDEFGHIJKLMNOP";
            string s1 = string.Empty;
            for (i = 0; i < b2.Length; i++)
            {
                k = b2[i] / CC.Length;
                j = b2[i] % CC.Length;
                string s2 = CC.Substring(j, 1) + CC.Substring(k, 1);
                s1 += s2;
            }
            return s1;
        }

        /// <summary>
        /// 错误代码的描述
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public string GetError(string ErrorCode)
        {
            // Maps the uppercase hex text produced by ToString("X") to a message. "0" means
            // success, and any code not listed returns an empty string; matching is
            // case-sensitive.
            string s = string.Empty;
            switch (ErrorCode)
            {
                case "0":
                    s = "成功，没有错误"; break;
                case "A0100001":
                    s = "没有找到给定要求的设备(参数错误)"; break;
                case "A0100002":
                    s = "在调用此功能前需要先调用 RY2_Open 打开设备(操作错误)"; break;
                case "A0100003":
                    s = "给出的 UID 错误(参数错误)"; break;
                case "A0100004":
                    s = "读写操作给出的块索引错误(参数错误)"; break;
                case "A0100005":
                    s = "调用 GenUID 功能的时候，给出的 seed 字符串长度超过了 64 个字节(参数错误)"; break;
                case "A0100006":
                    s = "试图改写已经写保护的硬件(操作错误)"; break;
                case "A0100007":
                    s = "打开设备错(Windows 错误)"; break;
                case "A0100008":
                    s = "读记录错(Windows 错误)"; break;
                case "A0100009":
                    s = "写记录错(Windows 错误)"; break;
                case "A010000A":
                    s = "内部错误(Windows 错误)"; break;
                case "A010000B":
                    s = "内部错误(Windows 错误)"; break;
                case "A010000C":
                    s = "内部错误(Windows 错误)"; break;
                case "A010000D":
                    s = "内部错误(Windows 错误)"; break;
                case "A010000E":
                    s = "内部错误(Windows 错误)"; break;
                case "A010000F":
                    s = "内部错误(Windows 错误)"; break;
                case "A0100010":
                    s = "内部错误(Windows 错误)"; break;
                case "A0100011":
                    s = "内部错误(Windows 错误)"; break;
                case "A0100012":
                    s = "内部错误(Windows 错误)"; break;
                case "A0100013":
                    s = "内部错误"; break;
                case "A0100020":
                    s = "未知的设备(硬件错误)"; break;
                case "A0100021":
                    s = "操作验证错误(硬件错误)"; break;
                case "A010FFFF":
                    s = "未知错误(硬件错误)"; break;
            }
            return s;
        }
    }
}
