/*
 * Drives a vehicle dashboard: AnalogPivot turns a number into a needle rotation plus rounded text,
 * and VehicleHud routes speed, RPM and fuel to three such gauges while setting the gear text and
 * switching indicator icon objects on and off. Awake resets every display, so the gauges and icon
 * objects must be assigned before the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnalogPivot : MonoBehaviour
{
    /// <summary>
    /// Only y is read here, as the value that maps to the far end of the needle's sweep.
    /// </summary>
    public Vector2 valueRange;
    public Vector2 angleRange;
    public Transform pivot;
    public Text valueText;

    private float curValue;
    private float curRatio;
    private float curAngle;

    public void SetValue(float value)
    {
        curValue = value;
        // Example: with valueRange.y 240, a value of 120 gives ratio 0.5. Values above 240 or
        // below 0 clamp to 1 or 0, but the text still shows the raw value.
        curRatio = Mathf.Clamp01(curValue / valueRange.y);

        SetAngle();
    }

    public void SetRatio(float value)
    {
        curRatio = value;        
        curValue = curRatio * valueRange.y;

        SetAngle();
    }

    void SetAngle()
    {
        // Mathf.Lerp clamps the ratio, so SetRatio inputs outside 0..1 also pin the needle at an
        // end. For example, angleRange (120, -120) with ratio 0.5 gives 0 degrees.
        curAngle = Mathf.Lerp(angleRange.x, angleRange.y, curRatio);        
        pivot.transform.localEulerAngles = new Vector3(0f, 0f, curAngle);

        // F0 rounds to a whole number, so 87.6 shows as 88.
        SetText(curValue.ToString("F0"));
    }

    void SetText(string value)
    {
        if(!valueText) return;
        valueText.text = value;
    }
}

public class VehicleHud : MonoBehaviour
{
    public AnalogPivot AnalogSpeedPivot;
    public AnalogPivot AnalogRpmPivot;
    public AnalogPivot AnalogFuelPivot;
    public Text gearText;
    public GameObject[] iconSignals;
    public GameObject[] iconLights;
    public GameObject iconFuel;
    public GameObject iconBelt;
    
    void Awake()
    {
        ResetAll();
    }

    void ResetAll()
    {
        SetSpeed(0);
        SetRPM(0);
        SetGear(0);
        SetFuel(1);
        SetIconSignal(0, false);
        SetIconSignal(1, false);
        SetIconLight(0);
        SetIconBelt(true);
    }

    public void SetSpeed(float value)
    {
        AnalogSpeedPivot.SetValue(value);
    }

    public void SetRPM(float value)
    {
        AnalogRpmPivot.SetValue(value);
    }

    public void SetRPMRatio(float value)
    {
        AnalogRpmPivot.SetRatio(value);
    }

    public void SetGear(int value)
    {
        if(!gearText) return;

        gearText.text = value.ToString();
    }

    public void SetFuel(float value)
    {
        AnalogFuelPivot.SetValue(value);
        // The warning icon lights below 0.3, so the reset value of 1 hides it.
        SetIconFuel(value < 0.3f);
    }

    public void SetIconSignal(byte id, bool value)
    {
        iconSignals[id].SetActive(value);
    }

    public void SetIconLight(byte id)
    {
        // Turns every light icon off and then switches on only the one at id. An id past the array
        // end throws after the others are already off.
        foreach (var go in iconLights) 
        {
            go.SetActive(false);
        }

        iconLights[id].SetActive(true);
    }

    public void SetIconFuel(bool value)
    {
        iconFuel.SetActive(value);
    }

    public void SetIconBelt(bool value)
    {
        iconBelt.SetActive(value);
    }
}
