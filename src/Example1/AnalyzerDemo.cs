/*
 * Creates the instrument driver object, prints the driver's identity, opens a simulated session
 * and prints instrument details, then reads the instrument's error queue until it is empty. Any
 * exception skips the remaining steps, but the session is still closed afterward if it was opened.
 */
using System;
using Agilent.AgilentSAn.Interop;
using Ivi.Driver.Interop;

class AnalyzerDemo
{
    [STAThread]
    static void Main(string[] args)
    {
        const string RsrcName = "GPIB0::18::INSTR";
        // Simulate=true runs the driver without contacting the instrument at RsrcName.
        const string OptionString = "Simulate=true, QueryInstrStatus=true, " +
                                    "DriverSetup= Trace=false, TraceName=TraceOut";
        AgilentSAn instrument = new AgilentSAnClass();

        try
        {
            // These driver identity properties are read before Initialize, unlike the instrument
            // properties that follow it.
            Console.WriteLine("Description:\n" + ((IAgilentSAn)instrument).Identity.Description);
            Console.Write("Identifier:  " + ((IAgilentSAn)instrument).Identity.Identifier);
            Console.WriteLine("  Revision: " + ((IAgilentSAn)instrument).Identity.Revision);
            ((IAgilentSAn)instrument).Initialize(RsrcName, true, true, OptionString);

            Console.Write("InstrumentModel: " + ((IAgilentSAn)instrument).Identity.InstrumentModel);
            Console.Write("  FirmwareRevision: " + ((IAgilentSAn)instrument).Identity.InstrumentFirmwareRevision);
            Console.WriteLine("  Serial#: " + ((IAgilentSAn)instrument).System.SerialNumber);
            //
            // Now can talk to the instrument, read the instrument errors
            // using a private method (see implementation below)
            //
            ReadInstrumentErrors(instrument);
        }
        catch (Exception ex)
        {
            Console.WriteLine("\nException Error:\n  " + ex.Message);
        }

        // This check sits outside the try, so the session also closes after a failure that follows
        // a successful Initialize.
        if (((IAgilentSAn)instrument).Initialized)
        {
            Console.WriteLine("\nClosing initialized driver...");
            ((IAgilentSAn)instrument).Close();
        }

        Console.Write("\nDone - Press Enter to Exit ");
        Console.ReadLine();
    }

    private static void ReadInstrumentErrors(IIviDriver IviDrvr)
    {
        // Any nonzero seed forces at least one query, and the final code-0 entry is printed before
        // the loop stops.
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
