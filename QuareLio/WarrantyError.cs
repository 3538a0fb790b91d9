/*
 * Four values numbered from 1, so a default zero matches none of them, not even NoError.
 */
namespace QuareLio
{
    public enum WarrantyError
    {
        NoError=1, 
        InvalidSystemDate=2, 
        SystemLock=3, 
        HaltOnError=4
    }
}
