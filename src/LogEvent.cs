using System;

/// <summary>
/// Class used to encode/decode log events
/// </summary>
public class LogEvent
{   /// <summary>
    /// Components of a log event
    /// </summary>
    private enum COMPONENTS
    {   DATE_TIME = 0,
        CATEGORY,
        ID,
        DESCRIPTION,
        STACK_TRACE,
        DETAILED_DESCRIPTION,
        /// <summary>
        /// Must stay last. Its value, 6, is the number of columns Parse expects, so a new component
        /// goes before it and ToString must write it in the same position.
        /// </summary>
        NO_OF_ITEMS,
    }
    public enum TYPE
    {   RAWDATA,
        INFO,
        WARNING,
        ERR,
    }
    /// <summary>
    /// A field containing this character adds a column. Parse then no longer gets six columns and
    /// reports the line as invalid.
    /// </summary>
    private const string COLUMN_SEPARATOR = "|";
    private const string DATE_FORMAT = "yyyy-MM-dd HH-mm-ss";
    private const string DATE_FORMAT_MS = "yyyy-MM-dd HH-mm-ss.fff";

    /// <summary>
    /// Timestamp associated with the event
    /// </summary>
    public string DateTime { get { return M_strDateTime; } }
    private string M_strDateTime;
    /// <summary>
    /// Event category
    /// </summary>
    public TYPE Category { get; set; }

    /// <summary>
    /// Calculate ID for this new event
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// Description: normal text description for an event
    /// </summary>
    public string Description { get; set; }
    /// <summary>
    /// Location in section
    /// </summary>
    public string StackTrace { get; set; }
    /// <summary>
    /// Other details such as counters that might be useful when analysing the log for event
    /// </summary>
    public string DetailedDescription { get; set; }

    /// <summary>
    /// For serialisation
    /// </summary>
    public LogEvent()
    {   
    }

    /// <summary>
    /// Initialise the log event object
    /// </summary>
    /// <param name="P_udtCategory">Category to help filter events</param>
    /// <param name="P_strID">An event identification used for filtering events</param>
    /// <param name="P_strDescription">Description of the event</param>
    /// <param name="P_strStackTrace">Location in source code where the event was raised from</param>
    /// <param name="P_strDetailedDescription">Further information such as number associated with the event</param>
    public LogEvent(TYPE P_udtCategory, string P_strID, string P_strDescription, string P_strStackTrace = "", string P_strDetailedDescription = "")
    {   ID = P_strID;
        Category = P_udtCategory;
        Description = P_strDescription;
        StackTrace = P_strStackTrace;
        DetailedDescription = P_strDetailedDescription;
        // The timestamp is fixed when the event is built and includes milliseconds. Parse restores
        // it as text without reformatting.
        M_strDateTime = System.DateTime.Now.ToString(DATE_FORMAT_MS);
    }

    public override string ToString()
    {   //Convert class properties into a string
        // Column order must match COMPONENTS, since Parse reads each field by those indexes.
        return M_strDateTime + COLUMN_SEPARATOR
               + Category.ToString() + COLUMN_SEPARATOR
               + ID + COLUMN_SEPARATOR
               + Description + COLUMN_SEPARATOR
               + StackTrace + COLUMN_SEPARATOR
               + DetailedDescription;
    }

    /// <summary>
    /// Convert a string into a LogEvent. Used for parsing log events.
    /// </summary>
    /// <param name="P_strLogEvent">String representing a LogEvent</param>
    /// <returns></returns>
    public static LogEvent Parse(String P_strLogEvent)
    {   String[] udtLogItems = null;
        LogEvent udtLogEvent = new LogEvent();

        //Parse the input string into its constituent parts
        udtLogItems = P_strLogEvent.Split(COLUMN_SEPARATOR[0]);
        // Exactly six columns are accepted. A null input throws at Split.
        if (udtLogItems.Length == (int) COMPONENTS.NO_OF_ITEMS)
        {   //Convert string into class properties
            udtLogEvent.M_strDateTime = udtLogItems[(int) COMPONENTS.DATE_TIME];
            // Category is written by name, e.g. "WARNING". An unknown name makes Enum.Parse throw,
            // and that is not caught here.
            udtLogEvent.Category = (TYPE) Enum.Parse(typeof(TYPE), udtLogItems[(int) COMPONENTS.CATEGORY]);
            udtLogEvent.ID = udtLogItems[(int) COMPONENTS.ID];
            udtLogEvent.Description = udtLogItems[(int) COMPONENTS.DESCRIPTION];
            udtLogEvent.StackTrace = udtLogItems[(int) COMPONENTS.STACK_TRACE];
            udtLogEvent.DetailedDescription = udtLogItems[(int) COMPONENTS.DETAILED_DESCRIPTION];
        }
        else
        {   udtLogEvent = new LogEvent(TYPE.ERR, "LOG ERROR", "Invalid string found in log file: " + P_strLogEvent);
        }
        return udtLogEvent;
    }
}
