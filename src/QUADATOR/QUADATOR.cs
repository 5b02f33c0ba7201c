/*
 * Names the scale prefixes, instrument modes, and logging start, stop and interval conditions.
 */
namespace QUADATOR {
    /// <summary>
    /// Members take implicit values from 0 in declared order, so ZEROPOINT is 5 and KILO is 6;
    /// reordering would change any stored integer.
    /// </summary>
    public enum ESCALEENUM {
        
        FEMTO,
        
        PICO,
        
        NANO,
        
        MICRO,
        
        MILLI,
        
        ZEROPOINT,
        
        KILO,
        
        MEGA,
        
        GIGA,
        
        TERA,
    }
    
    public enum INSTR_MODE {
        
        SETTING,
        
        IDLE,
        
        LOGGING,
    }
    
    public enum LOGGING_STARTCONDITION {
        
        BUTTON_START,
        
        TIME_START,
    }
    
    public enum LOGGING_STOPCONDITION {
        
        BUTTON_STOP,
        
        TIME_STOP,
        
        SAMPLE_STOP,
    }
    
    public enum LOGGING_INTERVALCONDITION {
        
        MININUM,
        
        TIME_INTERVAL,
    }
}
