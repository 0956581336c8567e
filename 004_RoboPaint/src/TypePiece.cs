namespace RoboPaint
{
    /// <summary>
    /// Kind of piece a program paints, kept as a number in list files and sent to the controller
    /// as the program type. A number that is no other kind is read as a cabinet.
    /// </summary>
    public enum TypePiece : short
    {
        Door,
        Windows,
        Cabinet,
        Box,
        Shape,
        ShapeCamera,
        Photo
    }
}
