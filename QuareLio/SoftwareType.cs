/*
 * Four choices numbered 0 to 3, where Namadpa is the default zero value.
 */
namespace QuareLio
{
    public enum SoftwareType
    {
        Namadpa =0,
        Sorena=1, 
        Sama=2, 
        Gilas=3
    }
}
