using Logic.LPC;

// 容器：new Container(LPCMapping)，"baggage"映射是 位置 -> 所携物品的dbase
public class Container : Property
{
    public Baggage baggage;

    public Container(LPCMapping data) : base(data)
    {
        LPCValue carry = dbase.Query("baggage");
        baggage = new Baggage(carry != null ? carry.AsMapping : null);
    }
}
