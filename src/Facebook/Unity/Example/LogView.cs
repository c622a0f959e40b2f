/*
 * Sends each log line to Debug.Log, with nothing kept here.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal static class LogView
    {
        public static void AddLog(string log)
        {
            Debug.Log(log);
        }
    }
}
