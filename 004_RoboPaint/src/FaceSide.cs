namespace RoboPaint
{
    /// <summary>
    /// Side of the piece that a paint line works: edges E1 to E8, surfaces S9 to S12. The number is
    /// the one in the name, kept in program files and sent to the controller; edges are 8 or less.
    /// </summary>
    public enum FaceSide : short
    {
        E1 = 1,
        E2 = 2,
        E3 = 3,
        E4 = 4,
        E5 = 5,
        E6 = 6,
        E7 = 7,
        E8 = 8,
        S9 = 9,
        S10 = 10,
        S11 = 11,
        S12 = 12
    }
}
