/*
 * Plain data holder for one action step, with no behavior.
 */
using Logic.LPC;

// 一步动作的数据：para是动作参数，args是附加选项
public class ActionNode
{
    public LPCMapping args;
    public LPCValue para;
}
