/*
 * Holds a value together with the text displayed for it.
 */
namespace WpfApp1
{
    public class EnumListItem
    {
        public object Value { get; set; }
        public string DisplayValue { get; set; }
    }
}
