using System.Net;
using System.Text;

namespace mitedex;

public static partial class CLServiceDiscovery
{
    /// <summary>
    /// Reads a service's reply: UTF-8 text, one field a line, "CL-DISCOVERY/1", name, kind, port
    /// and scheme, e.g. "CL-DISCOVERY/1\nHeizung\ncl-device\n80\nhttp\n". The address is the
    /// sender's. Any other reply gives null.
    /// </summary>
    public static CLService Parse(byte[] data, IPAddress address)
    {
        var lines = Encoding.UTF8.GetString(data).TrimEnd('\0').Split('\n').Select(l => l.Trim()).ToArray();
        if (lines.Length < 5 || lines[0] != Protocol || !int.TryParse(lines[3], out var port))
            return null;
        return new CLService(lines[1], lines[2], address.ToString(), port, lines[4]);
    }
}
