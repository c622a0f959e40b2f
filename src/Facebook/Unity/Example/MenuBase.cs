/*
 * Base for GUILayout menus: OnGUI draws the subclass's GetGui, then the last result's status
 * beneath it.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal abstract class MenuBase : MonoBehaviour
    {
        protected string Status { get; set; }

        protected abstract void GetGui();

        protected bool Button(string label)
        {
            return GUILayout.Button(label);
        }

        protected void HandleResult(Result result)
        {
            // An error wins over the raw result; if both are null, no status label is drawn.
            this.Status = result.Error ?? result.RawResult;
            LogView.AddLog(this.Status);
        }

        protected void OnGUI()
        {
            this.GetGui();
            if (this.Status != null)
            {
                GUILayout.Label(this.Status);
            }
        }
    }
}
