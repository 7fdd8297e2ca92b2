namespace WindLDR.UserControls.IPAddressControlLib
{
    /// <summary>
    /// Indicates how the text of a text box is selected
    /// </summary>
    enum Selection
    {
        /// <summary>
        /// None is the default value (0) of any unassigned Selection.
        /// </summary>
        None,
        All
    }
}
