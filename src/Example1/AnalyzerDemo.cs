using System;
using Agilent.AgilentSAn.Interop;
using Ivi.Driver.Interop;

class AnalyzerDemo
{
    [STAThread]
    static void Main(string[] args)
    {
        const string RsrcName = "GPIB0::18::INSTR";
        const string OptionString = "Simulate=true, QueryInstrStatus=true, " +
                                    "DriverSetup= Trace=false, TraceName=TraceOut";
        AgilentSAn instrumnent = new AgilentSAnClass();

        try
        {
            Console.WriteLine("Description:\n" + ((IAgilentSAn)instrumnent).Identity.Description);
            Console.Write("Identifier:  " + ((IAgilentSAn)instrumnent).Identity.Identifier);
            Console.WriteLine("  Revision: " + ((IAgilentSAn)instrumnent).Identity.Revision);
            ((IAgilentSAn)instrumnent).Initialize(RsrcName, true, true, OptionString);

            Console.Write("InstrumentModel: " + ((IAgilentSAn)instrumnent).Identity.InstrumentModel);
            Console.Write("  FirmwareRevision: " + ((IAgilentSAn)instrumnent).Identity.InstrumentFirmwareRevision);
            Console.WriteLine("  Serial#: " + ((IAgilentSAn)instrumnent).System.SerialNumber);
            //
            // Now can talk to the instrument, read the instrument errors
            // using a private method (see implementation below)
            //
            ReadInstrumentErrors(instrumnent);
        }
        catch (Exception ex)
        {
            Console.WriteLine("\nException Error:\n  " + ex.Message);
        }

        if (((IAgilentSAn)instrumnent).Initialized)
        {
            Console.WriteLine("\nClosing initialized driver...");
            ((IAgilentSAn)instrumnent).Close();
        }

        Console.Write("\nDone - Press Enter to Exit ");
        Console.ReadLine();
    }

    private static void ReadInstrumentErrors(IIviDriver IviDrvr)
    {
        int err = 999;
        string errMsg = null;
        Console.WriteLine();
        while (err != 0)
        {
            IviDrvr.Utility.ErrorQuery(ref err, ref errMsg);
            Console.WriteLine("ErrorQuery: {0}, {1}", err, errMsg);
        }
    }
}
