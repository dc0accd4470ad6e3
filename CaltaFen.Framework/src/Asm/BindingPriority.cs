/*
 * Byte-sized priority levels spread evenly over 0 to 255, from Lowest up to Highest.
 */
namespace CaltaFen.Framework.Asm
{
    public enum BindingPriority :byte
    {
        Lowest = 0,
        Low = 63,
        Normal = 127,
        High = 191,
        Highest = 255
    }

    
}
