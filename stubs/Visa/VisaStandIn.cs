// Stand-in for the VISA library and a bench instrument, neither of which is on this machine.
// CreateObject("VISA.GlobalRM") and CreateObject("VISA.BasicFormattedIO") find these classes by
// their ProgIds under Mono. The one instrument answers at InstrumentAddress: a DC supply driving a
// resistive load. Its voltage comes from VISA_STANDIN_VOLTS (default 5) and its load from
// VISA_STANDIN_OHMS (default 10, or a comma list taken in turn, one value for each current reading).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Ivi.Visa.Interop;

namespace VisaStandIn
{
    [ProgId("VISA.GlobalRM")]
    public class VisaResourceManager : IResourceManager
    {
        public const string InstrumentAddress = "GPIB0::5::INSTR";

        /// <summary>VISA's error for a resource that is not present.</summary>
        public const int E_VISA_RSRC_NFOUND = unchecked((int)0x80040011);

        void IResourceManager._VtblGap1_7()
        {
        }

        public IVisaSession Open(string resourceName, AccessMode mode, int openTimeout, string optionString)
        {
            if (!String.Equals(resourceName.Trim(), InstrumentAddress, StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("VISA: resource not found: " + resourceName, E_VISA_RSRC_NFOUND);
            }
            return new SimulatedSupply(Environment.GetEnvironmentVariable("VISA_STANDIN_VOLTS"), Environment.GetEnvironmentVariable("VISA_STANDIN_OHMS"));
        }
    }

    /// <summary>
    /// The session to the simulated instrument: a command sent queues its reply, a read takes it.
    /// </summary>
    public class SimulatedSupply : IVisaSession, IMessage
    {
        /// <summary>VISA's error for a read that timed out.</summary>
        public const int E_VISA_TMO = unchecked((int)0x80040015);

        private double volts;
        private double[] loads;
        private int loadIndex;
        private Queue<string> replies = new Queue<string>();

        public SimulatedSupply(string voltsSetting, string ohmsSetting)
        {
            volts = String.IsNullOrEmpty(voltsSetting) ? 5 : Double.Parse(voltsSetting, CultureInfo.InvariantCulture);
            string[] ohms = (String.IsNullOrEmpty(ohmsSetting) ? "10" : ohmsSetting).Split(',');
            loads = new double[ohms.Length];
            for (int i = 0; i < ohms.Length; i++)
            {
                loads[i] = Double.Parse(ohms[i], CultureInfo.InvariantCulture);
            }
        }

        public void Write(string command)
        {
            switch (command.Trim().ToUpperInvariant())
            {
                case "*IDN?":
                    replies.Enqueue("VISA stand-in,Simulated DC supply,0,1.0");
                    break;
                case "MEAS:VOLT?":
                    replies.Enqueue(volts.ToString("E", CultureInfo.InvariantCulture));
                    break;
                case "MEAS:CURR?":
                    double load = loads[loadIndex++ % loads.Length];
                    replies.Enqueue((volts / load).ToString("E", CultureInfo.InvariantCulture));
                    break;
            }
        }

        public string Read()
        {
            if (replies.Count == 0)
            {
                throw new COMException("VISA: timeout expired before the operation completed", E_VISA_TMO);
            }
            return replies.Dequeue();
        }
    }

    [ProgId("VISA.BasicFormattedIO")]
    public class VisaFormattedIO : IFormattedIO488
    {
        public IMessage IO { get; set; }

        public void WriteString(string data, bool flushAndEND)
        {
            ((SimulatedSupply)IO).Write(data);
        }

        public string ReadString()
        {
            return ((SimulatedSupply)IO).Read();
        }

        public object ReadNumber(IEEEASCIIType type, bool flushToEND)
        {
            string reply = ReadString();
            switch (type)
            {
                case IEEEASCIIType.ASCIIType_I2:
                    return (short)Double.Parse(reply, CultureInfo.InvariantCulture);
                case IEEEASCIIType.ASCIIType_I4:
                    return (int)Double.Parse(reply, CultureInfo.InvariantCulture);
                case IEEEASCIIType.ASCIIType_R4:
                    return Single.Parse(reply, CultureInfo.InvariantCulture);
                case IEEEASCIIType.ASCIIType_BSTR:
                    return reply;
                case IEEEASCIIType.ASCIIType_UI1:
                    return (byte)Double.Parse(reply, CultureInfo.InvariantCulture);
                default:
                    return Double.Parse(reply, CultureInfo.InvariantCulture);
            }
        }

        public void WriteIEEEBlock(string Command, object data, bool flushAndEND)
        {
            throw new NotSupportedException();
        }

        public object ReadList(IEEEASCIIType type, string listSeperator)
        {
            throw new NotSupportedException();
        }

        public object ReadIEEEBlock(IEEEBinaryType type, bool seekToBlock, bool flushToEND)
        {
            throw new NotSupportedException();
        }
    }
}
