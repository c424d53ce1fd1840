using UnityEngine;

// Used to distinguish the level of verbosity of the log messages sent to the native iOS and Android logs. 
// Levels are defined in order of increasing verbosity.
// Messages of lower verbosity than the set level will be suppressed.
public enum UpsightLoggerLevel {
    /// <summary>
    /// Off is -1, so Critical is 0, Error 1, Warning 2, Info 3, Debug 4 and Verbose 5.
    /// </summary>
    Off   = -1, // No logging.
    /// <summary>
    /// Critical is the least verbose level, so only critical messages are shown.
    /// </summary>
    Critical, // Indicates an event that will cause catastrophic failure of the SDK.
    Error,    // Indicates an event that is an important error in the SDK, but not fatal.
    Warning,  // Indicates an abnormal occurrence that is not an error. Users will typically not want to be exposed 
              // to messages at this level, but may be useful for debugging more serious problems.
    Info,     // Indicates an informational message. Users will typically not want to be exposed to messages at this level.
    Debug,    // Indicates information that is critical for debugging the SDK. Generally, should not be logged in production.
    /// <summary>
    /// Verbose is the highest level, so nothing is suppressed.
    /// </summary>
    Verbose   // Indicates information that is extremely verbose and unimportant and, as such, should almost never be logged in production.
}
