namespace QuareLio
{
    /// <summary>
    /// Insert is 0, so a FormMode left at its default behaves as Insert, not View.
    /// </summary>
    public enum FormMode
    {
        /// <summary>
        /// درج جدید
        /// </summary>
        Insert = 0, 
        /// <summary>
        /// ویرایش
        /// </summary>
        Update = 1, 
        /// <summary>
        /// حذف
        /// </summary>
        Delete = 2, 
        /// <summary>
        /// مشاهده
        /// </summary>
        View = 3, 
        /// <summary>
        /// چاپ
        /// </summary>
        Print = 4, 
        /// <summary>
        /// ویرایش خودکار
        /// </summary>
        AutoEdit = 5, 
        /// <summary>
        /// تهیه نسخه دیگر
        /// </summary>
        Copy=6

    }
}
