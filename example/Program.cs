// The example: dotnet run --project example -- NAME=value ... ; then a line of input each (see README).
using System;
using Example;

var host = new Host();
host.Start(args);
for (string line; (line = Console.ReadLine()) != null;)
{
    if (line.Trim().Length > 0)
        host.Send(line.Trim());
}
host.WaitIdle();
