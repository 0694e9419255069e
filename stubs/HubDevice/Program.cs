// Stand-in for the dual-master RS-485 hub, not part of the program: no hub is attached here. It
// plays the hub on the far end of a serial link (a socat pty pair), answering each command in the
// frame that src/CmdProcess.cs describes. Run: mono HubDevice.exe PORT, with stubs/ptyshim.so.
using System;
using System.Collections.Generic;
using System.Text;
using PRINOLIA;

namespace HubDevice
{
    class Hub : AppUart
    {
        const string PRODUCT = "RS-485 HUB stand-in";
        const string VERSION = "V1.0-stand-in";
        const byte STATUS_FAILED = 0x01;

        /// <summary>
        /// Factory settings, the form's start values: 9600, 8 Bits, NONE, 1 for M1, M2 and S1; both timeouts 1000 ms.
        /// </summary>
        static readonly byte[] FACTORY = { 3, 1, 0, 0, 3, 1, 0, 0, 3, 1, 0, 0, 0x03, 0xE8, 0x03, 0xE8 };
        /// <summary>
        /// The highest index each port box of the form offers: baud, data bits, parity, stop bits.
        /// </summary>
        static readonly byte[] LIMITS = { 9, 1, 2, 2, 9, 1, 2, 2, 9, 1, 2, 2 };

        byte[] param = (byte[])FACTORY.Clone();

        static int Main(string[] args)
        {
            Hub hub = new Hub { name = args[0], bandrate = "9600", parity = "NONE", stopbit = "1" };
            if (!hub.Open())
            {
                Console.Error.WriteLine("HubDevice: cannot open " + args[0]);
                return 1;
            }
            Console.WriteLine("HubDevice: listening on " + args[0]);
            List<byte> rxBuf = new List<byte>();
            while (true)
            {
                hub.Read(rxBuf);
                byte cmd;
                byte[] data;
                while ((data = CmdProcess.Unpack(rxBuf, out cmd)) != null)
                {
                    Console.WriteLine("HubDevice: " + (Command)cmd);
                    hub.Write(CmdProcess.Pack(cmd, hub.Answer((Command)cmd, data)));
                }
            }
        }

        byte[] Answer(Command cmd, byte[] data)
        {
            switch (cmd)
            {
                case Command.CONNECT:
                    return Success(Encoding.ASCII.GetBytes(PRODUCT));
                case Command.READ_VERSION:
                    return Success(Encoding.ASCII.GetBytes(VERSION));
                case Command.READ_PARAMS:
                    return Success(param);
                case Command.WRITE_PARAMS:
                    if (!IsValid(data))
                    {
                        return new byte[] { STATUS_FAILED };
                    }
                    param = data;
                    return Success(new byte[0]);
                case Command.RESET:
                    param = (byte[])FACTORY.Clone();
                    return Success(new byte[0]);
            }
            return new byte[] { STATUS_FAILED };
        }

        /// <summary>
        /// Each value within what the form offers; each timeout 0-50000.
        /// </summary>
        static bool IsValid(byte[] data)
        {
            if (data.Length != CmdProcess.PARAM_LENGTH)
            {
                return false;
            }
            for (int i = 0; i < LIMITS.Length; i++)
            {
                if (data[i] > LIMITS[i])
                {
                    return false;
                }
            }
            return (data[12] << 8 | data[13]) <= 50000 && (data[14] << 8 | data[15]) <= 50000;
        }

        static byte[] Success(byte[] result)
        {
            byte[] reply = new byte[result.Length + 1];
            reply[0] = CmdProcess.STATUS_SUCCESS;
            result.CopyTo(reply, 1);
            return reply;
        }
    }
}
