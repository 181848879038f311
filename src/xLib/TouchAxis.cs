/*
 * A component whose only method, Start, has an empty body.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using xLib.xEvent;

namespace xLib
{
    public class TouchAxis : MonoBehaviour
    {        
        void Start()
        {
            
        }
    }
}
