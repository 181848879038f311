/*
 * Keeps a shared stack of depth-enabled UI bindings so that, among bindings with the same axisName
 * and pressIf, only the most recently enabled one has isFront set. Add demotes the newest matching
 * entry and appends the new one. Remove takes the binding out and promotes the newest remaining
 * match. Bindings with isDepth false are never listed and keep their current isFront.
 */
using System.Collections.Generic;
using UnityEngine;

namespace xLib.UI.Binding
{
    public static class MnBinding
    {        
        public static List<UIBinding> bindingList = new List<UIBinding>();        

        public static void Add(UIBinding binding)
        {
            if(!binding.isDepth) return;

            if (bindingList.Count > 0)
            {
                for (int i = bindingList.Count - 1; i > -1; i--)
                {
                    if (bindingList[i].axisName != binding.axisName) continue;
                    if (bindingList[i].pressIf != binding.pressIf) continue;
                    bindingList[i].isFront = false;
                    // Only the newest match needs clearing, because older matches were already
                    // demoted when it was added.
                    break;
                }
            }
            bindingList.Add(binding);
            binding.isFront = true;
        }
        public static void Remove(UIBinding binding)
        {
            if (!binding.isDepth) return;

            bindingList.Remove(binding);
            binding.isFront = false;

            if (bindingList.Count > 0)
            {
                for (int i = bindingList.Count - 1; i > -1; i--)
                {
                    if (bindingList[i].axisName != binding.axisName) continue;
                    if (bindingList[i].pressIf != binding.pressIf) continue;
                    bindingList[i].isFront = true;
                    break;
                }
            }
        }
    }
}
