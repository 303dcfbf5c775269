/*
 * Holds value ranges from von to bis with their midpoint and an id, and a static table of 27 such
 * ranges built once when IOIntervalList is first used: 16 from 0 up to a growing bound, then 11
 * symmetric around 0. The ranges are numbered 0 to 26 in the order they are added, and GetById
 * maps any id onto the table by clamping it.
 */
using System.Collections.Generic;

namespace mitedex;

public class InputInterval
{
    public float von { get; set; } = 0;
    public float bis { get; set; } = 100;

    /// <summary>
    /// The midpoint of the range: for von -5, bis 5 it is 10 / 2 - 5 = 0, and for von 0, bis 0.1 it
    /// is 0.05.
    /// </summary>
    public float mid { get { return (bis - von) / 2 + von; } }
    public ushort id { get; set; }

    public override string ToString()
    {
        // Formats with the current culture, so the decimal separator of 0.1 follows the device's
        // settings.
        return string.Format("{0} ... {1}", von, bis);
    }
}

public class IOIntervalList
{
    public static List<InputInterval> list;

    static IOIntervalList()
    {
        if (list == null)
        {
            list = new List<InputInterval>();

            // Ids count up with each Add, so every id equals its index in list, which GetById
            // relies on.
            ushort i = 0;
            list.Add(new InputInterval { id = i++, von = 0, bis = 0.1f });
            list.Add(new InputInterval { id = i++, von = 0, bis = 1 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 2 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 5 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 10 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 20 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 50 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 100 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 200 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 500 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 1000 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 5000 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 10000 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 20000 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 50000 });
            list.Add(new InputInterval { id = i++, von = 0, bis = 100000 });

            list.Add(new InputInterval { id = i++, von = -0.1f, bis = 0.1f });
            list.Add(new InputInterval { id = i++, von = -1, bis = 1 });
            list.Add(new InputInterval { id = i++, von = -5, bis = 5 });
            list.Add(new InputInterval { id = i++, von = -10, bis = 10 });
            list.Add(new InputInterval { id = i++, von = -50, bis = 50 });
            list.Add(new InputInterval { id = i++, von = -100, bis = 100 });
            list.Add(new InputInterval { id = i++, von = -500, bis = 500 });
            list.Add(new InputInterval { id = i++, von = -1000, bis = 1000 });
            list.Add(new InputInterval { id = i++, von = -5000, bis = 5000 });
            list.Add(new InputInterval { id = i++, von = -10000, bis = 10000 });
            list.Add(new InputInterval { id = i++, von = -50000, bis = 50000 });
        }
    }

    public static InputInterval GetById(ushort id)
    {
        if (id < 0) id = 0;
        // Ids past the end map to the last range: id 40 gives index 26, the range -50000 ...
        // 50000.
        if (id >= list.Count) id = (ushort)(list.Count - 1);
        return list[(int)id];
    }
}
