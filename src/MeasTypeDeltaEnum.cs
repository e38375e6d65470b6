namespace Agilent.Dalvinor.MfgTools.MxgUtils
{
    public enum MeasTypeDeltaEnum
    {
        /// <summary>
        /// Members get implicit values 0 to 5 in this order, so reordering them changes their
        /// numbers.
        /// </summary>
        MEASTYPEDELTA_IDELTA,
        MEASTYPEDELTA_QDELTA,
        MEASTYPEDELTA_GAINDELTA,
        MEASTYPEDELTA_QUADDELTA,
        MEASTYPEDELTA_IDELTA_BB,
        MEASTYPEDELTA_QDELTA_BB
    }

}
