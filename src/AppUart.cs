/*
 * Wraps a SerialPort whose settings arrive as strings. Open builds the port from name, bandrate,
 * parity and stopbit with 8 data bits and a 50 ms read timeout, and reports any failure as false.
 * Subclasses then send with Write and poll with Read, which appends the bytes that arrived to a
 * buffer the caller owns.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace PRINOLIA
{
    /// <summary>
    /// 串口封装：PC端串口参数以字符串给出，数据位固定为8位
    /// </summary>
    public class AppUart
    {
        /// <summary>
        /// 读串口的等待时间(ms)，读线程按此间隔检查命令超时
        /// </summary>
        private const int READ_TIMEOUT = 50;

        public string name;
        public string bandrate;
        /// <summary>
        /// Parsed case-insensitively against the Parity names, so "NONE" becomes Parity.None; an
        /// unknown name makes Open return false.
        /// </summary>
        public string parity;   //"NONE"/"EVEN"/"ODD"
        public string stopbit;  //"1"/"1.5"/"2"

        private SerialPort port;

        /// <summary>
        /// 串口是否已打开
        /// </summary>
        public bool isOpen
        {
            // False before the first Open and after Close, because Close keeps the closed port
            // object.
            get { return port != null && port.IsOpen; }
        }

        /// <summary>
        /// 获取本机串口名称
        /// </summary>
        public static string[] GetUartNames()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// 打开串口，失败返回false
        /// </summary>
        public virtual bool Open()
        {
            try
            {
                // Any value other than "2" or "1.5", including null, falls back to one stop bit.
                StopBits stopBits = stopbit == "2" ? StopBits.Two : stopbit == "1.5" ? StopBits.OnePointFive : StopBits.One;
                port = new SerialPort(name, Convert.ToInt32(bandrate), (Parity)Enum.Parse(typeof(Parity), parity, true), 8, stopBits);
                port.ReadTimeout = READ_TIMEOUT;
                port.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void Close()
        {
            if (port != null)
            {
                port.Close();
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        protected void Write(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        /// <summary>
        /// 读取数据并追加到接收缓冲，READ_TIMEOUT内无数据时不追加；串口已关闭时抛出异常
        /// </summary>
        protected void Read(List<byte> rxBuf)
        {
            byte[] buffer = new byte[256];
            try
            {
                // Blocks for up to READ_TIMEOUT, returns once at least one byte is available, and
                // takes at most 256 bytes per call.
                int count = port.Read(buffer, 0, buffer.Length);
                rxBuf.AddRange(new ArraySegment<byte>(buffer, 0, count));
            }
            catch (TimeoutException)
            {
            }
        }
    }
}
