/*
 * Eight values numbered from 1, so a default zero matches none of them.
 */
namespace QuareLio
{
    public enum UserButtonAccess
    {
        Add=1, 
        Edit=2, 
        Delete=3,
        OK=4, 
        Ebtal=5, 
        DelEbtal=6, 
        Print=7, 
        FinalSanad=8
    }
}
