/*
 * Defines negative error codes for wrap and generatrice operations, and a point holding X, Y and
 * B.
 */
namespace RalneVo.ElabProfiles.v2
{
    public enum EnTpaCodErrWrap
    {
        EnTpaWrapTrattoNullo = -3,
        EnTpaWrapArcNotValid = -4,
        EnTpaWrapCodNotValid = -5,
        EnTpaWrapGenNotCreate = -6,
        EnTpaWrapPntExternal = -7,
        EnTpaWrapYetProcessed = -8,
    }

    // The same codes under their other name (the one Profile3D's wrap and projection give back)
    public enum EnPrinefenCodErrWrap
    {
        /// <summary>
        /// Values come from EnTpaCodErrWrap, so a cast between the two enums keeps -6 and -7.
        /// </summary>
        EnPrinefenWrapGenNotCreate = EnTpaCodErrWrap.EnTpaWrapGenNotCreate,
        EnPrinefenWrapPntExternal = EnTpaCodErrWrap.EnTpaWrapPntExternal,
    }

    /// <summary>
    /// These codes don't match the wrap codes by number: GenNotCreate is -5, but
    /// EnTpaWrapGenNotCreate is -6.
    /// </summary>
    public enum ErrorsGeneratrice
    {
        RetOk = 0,
        GenReferencePointOut = -1,
        GenNotMonotone = -2,
        GenNullSegment= -3,
        GenNotValidArc= -4,
        GenNotCreate = -5,
        GenExternalPoint = -6,
        GenBadCalculation = -7,
    }


    public struct PointOnGen
    {
        public double X;
        public double Y;
        public double B;

    }
}
