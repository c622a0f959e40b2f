/*
 * Draws a button that logs an AchievementUnlocked app event with a description parameter and no
 * value to sum, then writes a log line containing the app id.
 */
namespace Facebook.Unity.Example
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (this.Button("Log FB App Event"))
            {
                this.Status = "Logged FB.AppEvent";
                string eventName = Facebook.Unity.AppEventName.AchievementUnlocked;
                // A null value means the event carries no numeric amount to add up.
                Nullable<float> valueToSum = null;
                var parameters = new Dictionary<string, object>();
                parameters.Add(Facebook.Unity.AppEventParameterName.Description, "Clicked 'Log AppEvent' button");
                FB.LogAppEvent(eventName, valueToSum, parameters);
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }

}
