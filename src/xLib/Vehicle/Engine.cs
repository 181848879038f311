using System;
using UnityEngine;

namespace xLib.Vehicle
{
    /// <summary>
    /// The vehicle: once it is set up, at its start, it tells its parts that the wheels are ready.
    /// </summary>
    public class Engine : MonoBehaviour
    {
        public Action onRefreshWheels = delegate { };

        void Start()
        {
            onRefreshWheels();
        }
    }
}
