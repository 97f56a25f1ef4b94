using System;

// Prints the device id that UpdaterProject builds from HKLM\Drivers\USB\FunctionDrivers\*\Manufacturer
// and the OEM info (here this machine's name, through the coredll stand-in).
class Program
{
    static void Main()
    {
        Console.WriteLine(new UpdaterProject.DeviceInfo().GetID());
    }
}
