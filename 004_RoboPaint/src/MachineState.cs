namespace RoboPaint
{
    /// <summary>
    /// State of the cell's cycle as the controller last reported it.
    /// </summary>
    public enum MachineState
    {
        Start,
        SetPoint,
        Hold,
        End
    }
}
