namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public static class ValidationConstants
    {
        public const string RequiredError = "{PropertyName} is required";
        /// <summary>
        /// {0} and {1} are filled with the lower and upper bounds by string.Format before WithMessage;
        /// {{PropertyName}} comes out of it as {PropertyName} for FluentValidation to fill.
        /// </summary>
        public const string MaxLengthError = "{{PropertyName}} must be between {0} and {1} characters.";

        public const int NameMaxLength = 255;
        public const int DescriptionMaxLength = 1000;
        public const int OptionMaxLength = 70;
    }
}
