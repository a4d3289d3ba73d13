// Stand-in for the Agilent SAn IVI-COM driver's interop assemblies, simulating the analyzer.
using System;
using Ivi.Driver.Interop;

namespace Ivi.Driver.Interop
{
    public interface IIviDriver
    {
        IviDriverUtility Utility { get; }
    }

    public class IviDriverUtility
    {
        public void ErrorQuery(ref int ErrorCode, ref string ErrorMessage)
        {
            // Always reports code 0 and "No error" in this stub, whereas an IVI driver's
            // ErrorQuery reads the instrument's error queue.
            ErrorCode = 0;
            ErrorMessage = "No error";
        }
    }
}

namespace Agilent.AgilentSAn.Interop
{
    public interface IAgilentSAn : IIviDriver
    {
        AgilentSAnIdentity Identity { get; }
        AgilentSAnSystem System { get; }
        bool Initialized { get; }
        void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString);
        void Close();
    }

    public interface AgilentSAn : IAgilentSAn
    {
    }

    public class AgilentSAnIdentity
    {
        public string Description = "Agilent SAn IVI-COM driver (stand-in)";
        public string Identifier = "AgilentSAn";
        public string Revision = "1.0";
        public string InstrumentModel = "N9020A";
        public string InstrumentFirmwareRevision = "A.01.00";
    }

    public class AgilentSAnSystem
    {
        public string SerialNumber = "SIM0000001";
    }

    public class AgilentSAnClass : AgilentSAn
    {
        public AgilentSAnIdentity Identity { get; } = new AgilentSAnIdentity();
        public AgilentSAnSystem System { get; } = new AgilentSAnSystem();
        public IviDriverUtility Utility { get; } = new IviDriverUtility();
        public bool Initialized { get; private set; }

        public void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString)
        {
            bool simulate = false;
            foreach (string option in OptionString.Split(','))
            {
                string[] pair = option.Split('=');
                if (pair[0].Trim() == "Simulate")
                {
                    simulate = bool.Parse(pair[1]);
                }
            }
            // Unless Simulate=true is given, this stub throws, whereas an IVI driver would open an
            // I/O session to ResourceName.
            if (!simulate)
            {
                throw new Exception("No instrument I/O here: cannot open " + ResourceName);
            }
            Initialized = true;
        }

        public void Close()
        {
            Initialized = false;
        }
    }
}
