/*
 * Declares an empty public block class with no members, fields or behavior of its own.
 */
using System.Collections.Concurrent;


using System.Xml.Serialization;


using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr
    {
    }
}
