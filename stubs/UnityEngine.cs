// Stand-in for the Unity engine: only the logging members the mod calls. Debug.Log writes to the
// console, with the current stack trace unless it was turned off for LogType.Log.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogType
    {
        Warning,
        Log
    }

    public enum StackTraceLogType
    {
        Full,
        None
    }

    public static class Application
    {
        private static StackTraceLogType[] stackTraceLogTypes = new StackTraceLogType[2];

        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType)
        {
            stackTraceLogTypes[(int)logType] = stackTraceType;
        }

        public static StackTraceLogType GetStackTraceLogType(LogType logType)
        {
            return stackTraceLogTypes[(int)logType];
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            if (Application.GetStackTraceLogType(LogType.Log) != StackTraceLogType.None)
            {
                Console.Write(new StackTrace(1));
            }
        }
    }
}
