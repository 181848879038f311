/*
 * Copies the inherited value into a Slider on the same object each frame. The Slider is fetched
 * once, in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace xLib.UI.Visionalize
{
    public class UIVisionalizeSlider : UIVisionalize
    {
        private Slider slider;

        void Awake()
        {
            slider = GetComponent<Slider>();
        }

        void Update()
        {
            base.Update();
            
            slider.value = value;
        }
    }
}
