/*
 * 命令帧格式 (PC -> 集线器 与 集线器 -> PC 相同):
 *
 *   0xAA | CMD | LEN | DATA[LEN] | SUM
 *
 *   0xAA  起始字节
 *   CMD   命令码，见 enum Command
 *   LEN   DATA 的字节数 (0-255)
 *   SUM   CMD、LEN 与 DATA 各字节之和的低8位
 *
 * 请求的 DATA：WRITE_PARAMS 为16个参数字节 (顺序同 MainForm.btnWrite_Click)，其余命令为空。
 * 应答的 DATA：第1字节为状态 (0x00 成功，其他值失败)，其后为结果：
 *   CONNECT 产品名称 (ASCII)，READ_VERSION 版本字符串 (ASCII)，READ_PARAMS 16个参数字节，
 *   WRITE_PARAMS 与 RESET 无。
 * 起始字节或校验和不对的字节当作噪声丢弃；REPLY_TIMEOUT 内没有有效应答的命令报超时。
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace PRINOLIA
{
    /// <summary>
    /// 命令执行结果
    /// </summary>
    public enum CmdResult
    {
        CMD_RESULT_SUCCESS,
        CMD_RESULT_FAILED,
    }

    /// <summary>
    /// 命令码
    /// </summary>
    public enum Command
    {
        CONNECT = 0x01,
        READ_VERSION = 0x02,
        READ_PARAMS = 0x03,
        WRITE_PARAMS = 0x04,
        RESET = 0x05,
    }

    /// <summary>
    /// 命令处理：组帧发送命令，在读线程中接收并校验应答，通过委托返回结果。委托在读线程中调用。
    /// </summary>
    public class CmdProcess : AppUart
    {
        /// <summary>
        /// Marks the start of each frame; Unpack searches for it again after noise.
        /// </summary>
        public const byte FRAME_HEAD = 0xAA;
        public const byte STATUS_SUCCESS = 0x00;
        /// <summary>
        /// Size of the DATA in a WRITE_PARAMS request and in a successful READ_PARAMS reply.
        /// </summary>
        public const int PARAM_LENGTH = 16;
        /// <summary>
        /// 应答超时时间(ms)
        /// </summary>
        private const int REPLY_TIMEOUT = 1000;

        public delegate void CmdResultWithDataHandler(CmdResult result, object data);
        public delegate void CmdResultHandler(CmdResult result);
        public delegate void CmdTimeoutHandler(Command cmd);

        /// <summary>
        /// A null handler is skipped. CONNECT and READ_VERSION pass the payload as an ASCII string,
        /// and READ_PARAMS passes the raw byte array.
        /// </summary>
        public CmdResultWithDataHandler ConnectResultEvent;
        public CmdResultWithDataHandler ReadVersionEvent;
        public CmdResultWithDataHandler ReadParamsEvent;
        public CmdResultHandler WriteParamsEvent;
        public CmdResultHandler ResetResultEvent;
        /// <summary>
        /// Receives the command that got no matching reply within REPLY_TIMEOUT.
        /// </summary>
        public CmdTimeoutHandler CmdTimeoutEvent;

        /// <summary>
        /// Guards waitCmd and waitDeadline, which Send sets on the calling thread and the read
        /// thread checks and clears.
        /// </summary>
        private readonly object cmdLock = new object();
        /// <summary>
        /// Only one command is awaited at a time; null means nothing is pending.
        /// </summary>
        private Command? waitCmd;       //等待应答的命令
        private DateTime waitDeadline;  //等待应答的截止时间
        private Thread readThread;

        #region====================================发送命令====================================
        /// <summary>
        /// 打开串口并启动读线程
        /// </summary>
        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }
            lock (cmdLock)
            {
                // Clears a command left pending from an earlier session, so it is not reported as
                // a timeout.
                waitCmd = null;
            }
            // A background thread, so that closing the window while connected ends the program.
            readThread = new Thread(ReadThread);
            readThread.IsBackground = true;
            readThread.Start();
            return true;
        }

        public void SendConnect()
        {
            Send(Command.CONNECT, new byte[0]);
        }

        public void SendReadVersion()
        {
            Send(Command.READ_VERSION, new byte[0]);
        }

        public void SendReadParams()
        {
            Send(Command.READ_PARAMS, new byte[0]);
        }

        public void SendWriteParams(byte[] param)
        {
            Send(Command.WRITE_PARAMS, param);
        }

        public void SendReset()
        {
            Send(Command.RESET, new byte[0]);
        }

        /// <summary>
        /// 发送命令并开始等待应答
        /// </summary>
        private void Send(Command cmd, byte[] data)
        {
            // The wait is set before the frame is written, so a fast reply is not dropped as
            // unexpected. A new Send replaces any command still pending, and that command's late
            // reply is then ignored.
            lock (cmdLock)
            {
                waitCmd = cmd;
                waitDeadline = DateTime.Now.AddMilliseconds(REPLY_TIMEOUT);
            }
            Write(Pack((byte)cmd, data));
        }
        #endregion



        #region====================================帧处理====================================
        /// <summary>
        /// 组帧
        /// </summary>
        public static byte[] Pack(byte cmd, byte[] data)
        {
            // The frame is DATA plus four bytes (head, CMD, LEN and SUM), and SUM starts at zero.
            byte[] frame = new byte[data.Length + 4];
            frame[0] = FRAME_HEAD;
            frame[1] = cmd;
            frame[2] = (byte)data.Length;
            Array.Copy(data, 0, frame, 3, data.Length);
            // Byte addition wraps, so SUM keeps the low 8 bits. Example: CMD 0x02 with DATA 00 41
            // gives AA 02 02 00 41, and SUM is 0x02+0x02+0x00+0x41 = 0x45.
            for (int i = 1; i < frame.Length - 1; i++)
            {
                frame[frame.Length - 1] += frame[i];
            }
            return frame;
        }

        /// <summary>
        /// 从接收缓冲中取出第一个有效帧，返回其DATA并移除已处理的字节；帧还不完整时返回null
        /// </summary>
        public static byte[] Unpack(List<byte> rxBuf, out byte cmd)
        {
            cmd = 0;
            // Four bytes is the smallest frame, with empty DATA; fewer bytes cannot be judged yet
            // and stay in the buffer.
            while (rxBuf.Count >= 4)
            {
                if (rxBuf[0] != FRAME_HEAD)
                {
                    //噪声：丢弃后重新找起始字节
                    rxBuf.RemoveAt(0);
                    continue;
                }
                int length = rxBuf[2];
                // A LEN of 0xFF waits for 259 bytes, and the partial frame is kept for the next
                // call.
                if (rxBuf.Count < length + 4)
                {
                    return null;
                }
                byte[] data = rxBuf.GetRange(3, length).ToArray();
                // The checksum is found by packing CMD and DATA again and comparing the last byte.
                if (Pack(rxBuf[1], data)[length + 3] != rxBuf[length + 3])
                {
                    //校验和错误：起始字节是噪声，丢弃后重新找
                    rxBuf.RemoveAt(0);
                    continue;
                }
                cmd = rxBuf[1];
                // Only the returned frame is removed; later bytes wait for the next call.
                rxBuf.RemoveRange(0, length + 4);
                return data;
            }
            return null;
        }

        /// <summary>
        /// 读线程：接收应答，检查超时；串口关闭后退出
        /// </summary>
        private void ReadThread()
        {
            List<byte> rxBuf = new List<byte>();
            // Checking readThread makes a thread left from before a reopen exit instead of reading
            // alongside the new one.
            while (isOpen && readThread == Thread.CurrentThread)
            {
                try
                {
                    // Returns within about READ_TIMEOUT when nothing arrives, so the loop still
                    // reaches CheckTimeout on a silent line.
                    Read(rxBuf);
                }
                catch (Exception)
                {
                    //读的过程中串口被关闭
                    break;
                }

                byte cmd;
                byte[] data;
                // Several frames may arrive in one read, and every complete one is handled before
                // the timeout check.
                while ((data = Unpack(rxBuf, out cmd)) != null)
                {
                    // An unknown command byte never equals waitCmd, so OnReply drops it.
                    OnReply((Command)cmd, data);
                }
                CheckTimeout();
            }
        }

        /// <summary>
        /// 处理应答，调用对应的结果回调
        /// </summary>
        private void OnReply(Command cmd, byte[] data)
        {
            // A reply with empty DATA is ignored and leaves the wait set, so it ends as a timeout.
            lock (cmdLock)
            {
                //不是正在等待的命令的应答（如超时后才到的应答）不处理
                if (waitCmd != cmd || data.Length < 1)
                {
                    return;
                }
                // Clearing the wait under the lock means a reply and a timeout for the same
                // command are never both reported.
                waitCmd = null;
            }

            // Handlers run after the lock is released, so a Send from another thread is not held
            // up by a handler.
            CmdResult result = data[0] == STATUS_SUCCESS ? CmdResult.CMD_RESULT_SUCCESS : CmdResult.CMD_RESULT_FAILED;
            byte[] payload = new byte[data.Length - 1];
            Array.Copy(data, 1, payload, 0, payload.Length);
            switch (cmd)
            {
                case Command.CONNECT:
                    ConnectResultEvent?.Invoke(result, Encoding.ASCII.GetString(payload));
                    break;
                case Command.READ_VERSION:
                    ReadVersionEvent?.Invoke(result, Encoding.ASCII.GetString(payload));
                    break;
                case Command.READ_PARAMS:
                    //MainForm读取16个参数字节
                    if (payload.Length != PARAM_LENGTH)
                    {
                        // A READ_PARAMS reply whose status is success but whose payload is not 16
                        // bytes is reported as failed.
                        result = CmdResult.CMD_RESULT_FAILED;
                    }
                    ReadParamsEvent?.Invoke(result, payload);
                    break;
                case Command.WRITE_PARAMS:
                    WriteParamsEvent?.Invoke(result);
                    break;
                case Command.RESET:
                    ResetResultEvent?.Invoke(result);
                    break;
            }
        }

        /// <summary>
        /// 等待应答超过REPLY_TIMEOUT时调用超时回调
        /// </summary>
        private void CheckTimeout()
        {
            Command cmd;
            lock (cmdLock)
            {
                // Called once per read loop, so a timeout is reported shortly after the deadline
                // rather than exactly at it.
                if (waitCmd == null || DateTime.Now < waitDeadline)
                {
                    return;
                }
                cmd = waitCmd.Value;
                waitCmd = null;
            }
            CmdTimeoutEvent?.Invoke(cmd);
        }
        #endregion
    }
}
