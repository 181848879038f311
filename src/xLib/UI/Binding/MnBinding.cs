using System.Collections.Generic;
using UnityEngine;

namespace xLib.UI.Binding
{
    /// <summary>
    /// Keeps depth-sorted bindings so only the newest one per axis name and press mode is front.
    /// </summary>
    public static class MnBinding
    {        
        public static List<UIBinding> bindingList = new List<UIBinding>();        

        public static void Add(UIBinding binding)
        {
            // Bindings without isDepth are never tracked and keep their isFront flag.
            if(!binding.isDepth) return;

            if (MnBinding.bindingList.Count > 0)
            {
                // Walks from the end so the newest matching binding loses front; older ones
                // already lost it when it was added.
                for (int i = MnBinding.bindingList.Count - 1;
                    i > -1;
                    i--)
                {
                    if (MnBinding.bindingList[i].axisName != binding.axisName) continue;
                    if (MnBinding.bindingList[i].pressIf != binding.pressIf) continue;
                    MnBinding.bindingList[i].isFront = false;
                    break;
                }
            }
            MnBinding.bindingList.Add(item: binding);
            binding.isFront = true;
        }
        /// <summary>
        /// The removed binding gives up front and the newest remaining match gets it back.
        /// </summary>
        public static void Remove(UIBinding binding)
        {
            // Only depth bindings are in the list, so others are ignored.
            if (!binding.isDepth) return;

            MnBinding.bindingList.Remove(item: binding);
            binding.isFront = false;

            if (MnBinding.bindingList.Count > 0)
            {
                for (int i = MnBinding.bindingList.Count - 1;
                    i > -1;
                    i--)
                {
                    if (MnBinding.bindingList[i].axisName != binding.axisName) continue;
                    if (MnBinding.bindingList[i].pressIf != binding.pressIf) continue;
                    MnBinding.bindingList[i].isFront = true;
                    break;
                }
            }
        }
    }
}
