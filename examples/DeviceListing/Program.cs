// Example: a caller of the valleLia library without the app. It connects to a device over TCP,
// loads its configuration and lists its blocks with their value texts and their execution order.
//
//   dotnet run --project examples/DeviceListing -- [address 127.0.0.1] [tcp port 215]
using valleLia.Analyse;
using valleLia.Interface;
using valleLia.umsrSystem;

string address = args.Length > 0 ? args[0] : "127.0.0.1";
int port = args.Length > 1 ? int.Parse(args[1]) : 215;

var device = new umsrDevice(new NetInterface { IPAdresse = address, tcpport = port });
if (!device.LoadDeviceConfig() || !device.BlockList.UpdateBlockData())
{
    Console.Error.WriteLine($"No device answers at {address}:{port}.");
    return 1;
}

Console.WriteLine($"Device at {address}:{port}, firmware {device.config.System_Firmwareversion}");
Console.WriteLine("Blocks:");
foreach (var block in device.BlockList.Where(b => b.IsBlockUse))
    Console.WriteLine($"  {block.Id,3}  {block.MetaInfo.Name,-12} {block.Name,-22} {block.GetBlockValueText()}");

Console.WriteLine("Execution order:");
foreach (var step in new BlockExecutionOrderAnalyzer(device).Calculate())
    Console.WriteLine($"  {step.Order,3}. {step.Name}" + (step.IsRecursive ? $" (input of {step.RequestedBy.MetaInfo.Name})" : ""));
return 0;
