/*
 * Attribute for properties that records the TextStyle given at construction: Plain, Html or
 * FromFormItemType.
 */
namespace Synemex.Forms.Domain.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TranslatableAttribute : Attribute
    {
        public TranslatableAttribute(TextStyle textStyle)
        {
            TextStyle = textStyle;
        }

        public TextStyle TextStyle { get; }
    }

    public enum TextStyle
    {
        Plain,
        Html,
        FromFormItemType
    }
}
