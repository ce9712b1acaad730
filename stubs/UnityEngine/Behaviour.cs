// Stand-in for UnityEngine.Behaviour: a component that can be enabled or disabled (OnEnable/OnDisable).
namespace UnityEngine
{
    /// <summary>
    /// Setting enabled sends OnEnable or OnDisable at once, only after Awake.
    /// </summary>
    public class Behaviour : Component
    {
        internal bool enabledField = true;
        internal bool awake;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (value == enabledField)
                {
                    return;
                }
                enabledField = value;
                if (awake && !destroyed)
                {
                    PlayerLoop.Send(this, value ? "OnEnable" : "OnDisable", null);
                }
            }
        }
    }
}
