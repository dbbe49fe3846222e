/*
 * Named menu flag and marker values; the nonzero flags each occupy a separate bit.
 */
namespace Valnovex.RAD2D.I2dMnulib {
    
    public enum igMenuConstants {
        
        igNOSTRINGID = -1,
        
        /// <summary>
        /// Six members equal 0 and so stand for a missing bit: for example, (flags &amp;
        /// igBYCOMMAND) is always 0. The others are distinct powers of two, so igBYPOSITION |
        /// igGRAYED gives 1024 + 1 = 1025.
        /// </summary>
        igBYCOMMAND = 0,
        
        igBYSTRING = 0,
        
        igBYPOSITION = 1024,
        
        igSEPARATOR = 2048,
        
        igENABLED = 0,
        
        igGRAYED = 1,
        
        igDISABLED = 2,
        
        igUNCHECKED = 0,
        
        igCHECKED = 8,
        
        igSTRING = 0,
        
        igOWNERDRAW = 256,
        
        igPOPUP = 16,
        
        igMENUBARBREAK = 32,
        
        igMENUBREAK = 64,
        
        igUNHILITE = 0,
        
        igHILITE = 128,
    }
}
