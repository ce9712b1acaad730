using System.Collections.Generic;
using Logic.LPC;

public class Baggage
{
    private readonly Dictionary<string, Property> carry = new Dictionary<string, Property>();

    public Baggage(LPCMapping pos2item)
    {
        if (pos2item == null) return;
        foreach (object pos in pos2item.Keys)
        {
            LPCValue item = pos is string ? pos2item[(string)pos] : pos2item[(int)pos];
            if (item != null && item.IsMapping) carry[pos.ToString()] = new Property(item.AsMapping);
        }
    }

    // 该位置上携带的物品，没有返回null
    public Property GetCarryByPos(string pos)
    {
        Property ob;
        return carry.TryGetValue(pos, out ob) ? ob : null;
    }
}
