/*
 * Holds the user's settings: two volume levels and three byte options. Each property setter
 * ignores unchanged values. Otherwise it stores the value, fires the matching static callback and
 * saves the whole object through StPlayerPrefs under "SvSettings". Load copies the saved fields
 * into this instance without firing callbacks. The object is written and read through
 * ISerializable, with the same key names in both places.
 */
using System;
using System.Runtime.Serialization;
using UnityEngine;

namespace xLib.Save
{
    [Serializable]
    public class SvSettings : ISerializable
    {
        public float music = 1f;
        public float effect = 1f;
        public byte control;
        public byte layout;
        public byte camera;

        //cunstructor
        public SvSettings() { }
        /// <summary>
        /// Field initializers run before this body, so music and effect are already 1f when passed
        /// by ref.
        /// </summary>
        public SvSettings(SerializationInfo info, StreamingContext context)
        {
            xLib.Serialization.Generic.TryGetValue.TryGetFloat(info, "music", ref music);
            xLib.Serialization.Generic.TryGetValue.TryGetFloat(info, "effect", ref effect);
            xLib.Serialization.Generic.TryGetValue.TryGetByte(info, "control", ref control);
            xLib.Serialization.Generic.TryGetValue.TryGetByte(info, "layout", ref layout);
            xLib.Serialization.Generic.TryGetValue.TryGetByte(info, "camera", ref camera);
        }

        public void Init()
        {
        }

        /// <summary>
        /// The callbacks start as empty lambdas so setters can call them without a null check.
        /// Assigning null to one would make its setter throw.
        /// </summary>
        public static Action<float> onMusic = (a) => { };
        public static Action<float> onEffect = (a) => { };
        public static Action<byte> onControl = (a) => { };
        public static Action<byte> onLayout = (a) => { };
        public static Action<byte> onCamera = (a) => { };

        public float Music
        {
            get { return music; }
            set
            {
                // Skipping equal values prevents repeated callbacks and disk writes when a control
                // keeps setting the same value.
                if (music == value) return;
                music = value;
                onMusic(value);
                Save();
            }
        }
        public float Effect
        {
            get { return effect; }
            set
            {
                if (effect == value) return;
                effect = value;
                onEffect(value);
                Save();
            }
        }
        public byte Control
        {
            get
            {
                // Reading Control is not side-effect free: each read pushes the current value to
                // the "SettingOnControl" entry.
                OnStringInt.dictionary.dictionary["SettingOnControl"].Set(control);
                return control;
            }
            set
            {
                if (control == value) return;
                control = value;
                OnStringInt.dictionary.dictionary["SettingOnControl"].Set(control);
                onControl(value);
                Save();
            }
        }
        public byte Layout
        {
            get { return layout; }
            set
            {
                if (layout == value) return;
                layout = value;
                onLayout(value);
                Save();
            }
        }
        public byte Camera
        {
            get { return camera; }
            set
            {
                if (camera == value) return;
                camera = value;
                onCamera(value);
                Save();
            }
        }

        //save and load
        public void Save()
        {
            Debug.Log("Save: SvSettings");
            // The whole object is serialized on every change, so changing one setting rewrites all
            // five.
            byte[] data = xLib.Serialization.Generic.StSerializer.Serialize(this);
            StPlayerPrefs.Set("SvSettings", data);
        }
        public void Load()
        {
            Debug.Log("Load: SvSettings");
            byte[] data = StPlayerPrefs.Get("SvSettings");
            // With nothing saved yet, or an empty record, the fields keep their current values.
            if (data == null) return;
            if (data.Length == 0) return;
            SvSettings saved = (SvSettings)xLib.Serialization.Generic.StSerializer.Deserialize(data);

            // Copying field by field keeps existing references to this instance valid. It also
            // means no callbacks fire, so listeners are not told about loaded values.
            music = saved.music;
            effect = saved.effect;
            control = saved.control;
            layout = saved.layout;
            camera = saved.camera;
        }

        //quotas
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the names read in the deserialization constructor, or those
            // fields will not be restored.
            info.AddValue("music", music);
            info.AddValue("effect", effect);
            info.AddValue("control", control);
            info.AddValue("layout", layout);
            info.AddValue("camera", camera);
        }
    }
}
