// Stands in for the updater program AutoUpdate.exe that ServicClass.RunUpdateApp starts: it writes
// the arguments it was given, one a line, to AutoUpdate.args.txt beside itself and ends.
using System;
using System.IO;

namespace AutoUpdate
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            File.WriteAllLines(Path.Combine(dir, "AutoUpdate.args.txt"), args);
        }
    }
}
