/*
 * Read access to the fields of one configuration row, either typed or as raw LPC values.
 */
using Logic.LPC;

public interface IRow
{
    T Query<T>(string field);
    LPCValue Query(string field);
}
