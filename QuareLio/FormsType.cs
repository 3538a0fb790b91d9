/*
 * Three choices, where AllForms is zero and so is the default for an unset field.
 */
namespace QuareLio
{
    public enum FormsType
    {
        AllForms =0,
        Daryaft=1, 
        Pardakht=2
    }
}
