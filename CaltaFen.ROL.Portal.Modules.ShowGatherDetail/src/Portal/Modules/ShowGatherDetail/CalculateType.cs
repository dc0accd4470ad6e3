/*
 * Bit flags for period comparisons; 1 and 2 combine into 3, meaning both.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    using System;

    [Flags]
    public enum CalculateType
    {
        NoCalculate = 0,
        SamePeriodIncrease = 1,
        PreviousPeriodOncrease = 2
    }
}
