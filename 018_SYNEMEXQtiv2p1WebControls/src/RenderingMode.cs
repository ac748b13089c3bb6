namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// Controls whether the output is for answering, preview, results or score editing.
    /// </summary>
    public enum RenderingMode
    {
        /// <summary>
        /// Default.
        /// </summary>
        Render,
        Preview,
        Result,
        Extend,
        ResultEditScore,
        FilteredEditScore,
        MultipleResult,
        /// <summary>
        /// Rendering inside the item builder: answered like Extend.
        /// </summary>
        Builder,
        /// <summary>
        /// The name the control generators use for Render.
        /// </summary>
        Default = Render
    }
}
