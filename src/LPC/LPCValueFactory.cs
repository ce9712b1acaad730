/*
 * Lets code outside the assembly build LPC values, because the LPCValue constructor is internal;
 * CreateArray and CreateMapping return new, empty containers.
 */
namespace Logic.LPC
{
    public class LPCValueFactory
    {
        public static LPCValue Create(int value) { return new LPCValue(value); }
        public static LPCValue Create(float value) { return new LPCValue(value); }
        public static LPCValue Create(string value) { return new LPCValue(value); }
        public static LPCValue CreateArray() { return new LPCValue(new LPCArray()); }
        public static LPCValue CreateMapping() { return new LPCValue(new LPCMapping()); }
    }
}
