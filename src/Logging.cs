using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

/// <summary>
/// Basic logging functionality
/// </summary>
public class Logging
{   public delegate void UpdateStatusEventHandler(LogEvent P_udtLogEvent);
    /// <summary>
    /// Raised after each successful write, on the writing thread. An exception from a handler is
    /// caught in AddEvent and recorded in the exceptions file.
    /// </summary>
    public static event UpdateStatusEventHandler UpdateStatus;

    private static string M_strBaseFileName;
    private static FileInfo M_udtFileInfo;
    private static string M_strHeader;

    /// <summary>
    /// Extension of log files
    /// </summary>
    public const string FILE_TYPE = ".log";
    /// <summary>
    /// Full path to file where logging exceptions are recorded
    /// </summary>
    public const string LOGGING_EXCEPTIONS = @"\Logging Exceptions.log";
    private const string DATE_FORMAT = "yyyy-MM-dd HH-mm-ss";
    private const int HOURS_PER_DAY = 24;
    /// <summary>
    /// MaxFileSize is in kB, so the default 1000 gives a limit of 1,024,000 bytes.
    /// </summary>
    private const int BYTES_PER_KILOBYTE = 1024;

    /// <summary>
    /// Log file currently used for logging
    /// </summary>
    public static string CurrentLogFile
    {   get
        {   return M_udtFileInfo.FullName;
        }
        private set
        {   M_udtFileInfo = new FileInfo(value);
        }
    }

    /// <summary>
    /// Directory of the log file currently used for logging
    /// </summary>
    public static string CurrentLogPath
    {   get
        {   if (M_udtFileInfo != null)
            {   return M_udtFileInfo.DirectoryName;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// True indicates logging enabled
    /// </summary>
    public static Boolean LoggingOn { get; set; }
    /// <summary>
    /// Maximum number of days for which logs are kept. Days are converted to and from hours
    /// </summary>
    public static double NoDaysToKeep
    {   set
        {   NoHoursToKeep = (int) (value * HOURS_PER_DAY);
        }
        // Hours are the stored value. Setting 1.5 days stores 36 hours, and the cast truncates, so
        // 0.03 days stores 0.
        get
        {   return ((double) NoHoursToKeep / HOURS_PER_DAY);
        }
    }
    /// <summary>
    /// Maximum number of hours for which logs are kept. Days are converted to and from hours
    /// </summary>
    public static Int32 NoHoursToKeep { get; set; }

    /// <summary>
    /// Maximum file size of a log file (kB). Logs are continued in another file beyond this size.
    /// </summary>
    public static int MaxFileSize { get; set; }

    /// <summary>
    /// The first log message that will be written to any file.
    /// </summary>
    public static string Header
    {   get
        {  return M_strHeader;
        }
        set
        {   M_strHeader = value;
        }
    }
    static Logging()
    {   M_strHeader = "";
        // Taken relative to the application directory, so logs go into a "Logs" subfolder by
        // default.
        M_strBaseFileName = @"Logs\";
        MaxFileSize = 1000;
        // 240 hours is ten days.
        NoHoursToKeep = 240;
        LoggingOn = false;
    }

    /// <summary>
    /// Creates a log file and start logging
    /// </summary>
    /// <param name="P_strBaseFileName">Directory and name of the log file</param>
    public static void StartLogging(string P_strBaseFileName = null)
    {   if (P_strBaseFileName != null)
        {   M_strBaseFileName = P_strBaseFileName;
        }

        // Must run first, because it sets M_udtFileInfo, which the directory check and AddEvent
        // use. Old files are cleaned only when the folder already exists, so the first run skips
        // cleanup.
        CreateFileName();
        
        if (! M_udtFileInfo.Directory.Exists)
        {   Directory.CreateDirectory(M_udtFileInfo.DirectoryName);
        }

        // Written even when the header is empty, and before LoggingOn is set.
        AddEvent(LogEvent.TYPE.INFO, "Header", M_strHeader);

        LoggingOn = true;
    }

    /// <summary>
    /// Logs an event to the log file
    /// </summary>
    /// <param name="P_udtCategory">Category of event Logging.INFO, Logging.RAWDATA etc.</param>
    /// <param name="P_strID">Log event identification</param>
    /// <param name="P_strDescription">Description of the event</param>
    /// <param name="P_strStackTrace">Stack trace when the event was raised in the application. Used for exceptions.</param>
    /// <param name="P_strDetailedDescription">Further information such as number that might be useful when inspecting the log file</param>
    public static void AddEvent(LogEvent.TYPE P_udtCategory, string P_strID, string P_strDescription, string P_strStackTrace = "", string P_strDetailedDescription = "")
    {   //Create a log event object for writing to log file later
        AddEvent(new LogEvent(P_udtCategory, P_strID, P_strDescription, P_strStackTrace, P_strDetailedDescription));
    }
        
    /// <summary>
    /// Sets the name of the log file to which logging is written to
    /// </summary>
    private static void CreateFileName()
    {   string strFileName = AppDomain.CurrentDomain.BaseDirectory + @"\" +
                             M_strBaseFileName + " "
                           + Assembly.GetExecutingAssembly().GetName().Name + " "
                           + DateTime.Now.ToString(DATE_FORMAT);
        // Name pattern is "<app dir>\<base> <assembly> yyyy-MM-dd HH-mm-ss.log". With the default
        // base, the file name inside Logs starts with a space.
        M_udtFileInfo = new FileInfo(strFileName + FILE_TYPE);
        //A full file of the same second is continued in a numbered one
        for (int intFileNo = 2; M_udtFileInfo.Exists && M_udtFileInfo.Length > MaxFileSize * BYTES_PER_KILOBYTE; intFileNo++)
        {   M_udtFileInfo = new FileInfo(strFileName + " " + intFileNo + FILE_TYPE);
        }

        // GetFiles would throw on a missing directory.
        if (M_udtFileInfo.Directory.Exists)
        {   DeleteOldFiles();
        }
    }

    /// <summary>
    /// Deletes all files that were created before the maximum number of days limit for keeping logs
    /// </summary>
    private static void DeleteOldFiles()
    {   TimeSpan udtDeltaTime = new TimeSpan();
        //Parse each log file and check the create date
        foreach (FileInfo udtFileInfo in M_udtFileInfo.Directory.GetFiles("*" + FILE_TYPE))
        {   udtDeltaTime = DateTime.Now - udtFileInfo.CreationTime;
            // Age comes from creation time, and every *.log in the folder counts, not only this
            // logger's files. With NoHoursToKeep at 0, every other log file is removed.
            if (udtDeltaTime.TotalHours > NoHoursToKeep && udtFileInfo.FullName != M_udtFileInfo.FullName)        //Do not delete the current file being written to
            {   File.SetAttributes(udtFileInfo.FullName, FileAttributes.Normal);
                File.Delete(udtFileInfo.FullName);
            }
         }
    }

    /// <summary>
    /// Each event goes through these steps in order: clear read-only, append, roll over if too
    /// large, set read-only, notify. Exceptions from these steps are written to the exceptions
    /// file, including the one CurrentLogFile raises before StartLogging has set a file.
    /// </summary>
    private static void AddEvent(LogEvent P_udtLogEvent)
    {   string strFileToSetNormal = null;
        LogEvent udtLogEventLogChange = null;

        try
        {   //Write log event to current file
            if (File.Exists(CurrentLogFile))
            {   File.SetAttributes(CurrentLogFile, FileAttributes.Normal);
            }
            File.AppendAllText(CurrentLogFile, P_udtLogEvent.ToString() + Environment.NewLine);

            // A fresh FileInfo, so Length includes the line just appended.
            FileInfo udtFileInfo = new FileInfo(CurrentLogFile);
            //If file size exceeds max file size then start a new file
            if (udtFileInfo.Length > MaxFileSize * BYTES_PER_KILOBYTE)
            {   strFileToSetNormal = CurrentLogFile;

                // Picks a new name. Within the same second the old file is already over the limit,
                // so a numbered name is chosen.
                CreateFileName();

                //Create a notification log event object to add to previous file
                udtLogEventLogChange = new LogEvent(LogEvent.TYPE.INFO, "LOG CHANGE", "Log continued in " + CurrentLogFile);

                //Write notification to previous log directing to new log file
                File.AppendAllText(strFileToSetNormal, udtLogEventLogChange.ToString() + Environment.NewLine);
                File.SetAttributes(strFileToSetNormal, FileAttributes.ReadOnly);

                //Write notification to new log referencing old log file
                AddEvent(LogEvent.TYPE.INFO, "LOG CHANGE", "Log continued from " + strFileToSetNormal);
                AddEvent(LogEvent.TYPE.INFO, "Header", M_strHeader);
            }
            //Set read only
            File.SetAttributes(CurrentLogFile, FileAttributes.ReadOnly);

            //Notify plugins
            if (UpdateStatus != null)
            {   UpdateStatus(P_udtLogEvent);
            }
        }
        catch (Exception udtException)
        {   //Should not throw exception as logging inside
            // LOGGING_EXCEPTIONS starts with a backslash because it is appended straight to the
            // base directory. The extra "|" column makes seven columns, so LogEvent.Parse reports
            // these lines as invalid.
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + LOGGING_EXCEPTIONS, P_udtLogEvent.ToString() + "|" + udtException.Message + Environment.NewLine);
        }
    }
}
