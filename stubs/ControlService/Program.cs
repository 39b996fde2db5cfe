// Starts the stand-in of the camera control service (ControlService.cs) until it is stopped with
// Ctrl+C: mono ControlService.exe <sources.json>
namespace Zalbevan.ControlService
{
    using System;
    using System.IO;
    using System.Threading;

    public static class Program
    {
        public static Int32 Main(String[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono ControlService.exe <sources.json>");
                return 2;
            }

            var service = new ControlService(File.ReadAllText(args[0]), Console.Out);
            service.Start();
            Console.WriteLine("control service stand-in listening on http://localhost:7080/ (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
