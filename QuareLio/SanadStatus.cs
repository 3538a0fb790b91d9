namespace QuareLio
{
    /// <summary>
    /// Numbered from 1, so a default-valued field matches no member.
    /// </summary>
    public enum SanadStatus
    {
        Temporary = 1,//موقت
        Permanent = 2,//قطعی
        Registered = 3//ثبت شده
    }
}
