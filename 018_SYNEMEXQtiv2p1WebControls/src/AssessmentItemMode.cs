namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// How many items one page shows.
    /// </summary>
    public enum AssessmentItemMode
    {
        SingleItems,
        OnePage,
        Section,
        /// <summary>
        /// The name the control generators use for SingleItems: one item a page.
        /// </summary>
        ItemOnPage = SingleItems
    }
}
