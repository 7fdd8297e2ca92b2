namespace WindLDR.UserControls.IPAddressControlLib
{
    /// <summary>
    /// Indicates the direction for moving the focus
    /// </summary>
    enum Direction
    {
        /// <summary>
        /// Forward is the default value (0) of any unassigned Direction.
        /// </summary>
        Forward,
        Reverse
    }
}
