/*
 * Byte constants for input method modes: Auto is 0, Open 1, Close 2 and Disable 3.
 */
namespace com.miletra.grid
{
	
    public struct IMEModes
    {
        public static readonly byte Auto;

        public static readonly byte Close = 2;

        public static readonly byte Disable = 3;

        public static readonly byte Open = 1;
    }
}
