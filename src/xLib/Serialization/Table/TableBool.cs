/*
 * Builds a tree of bool values. Each node holds a values array and an array of child nodes, and
 * both arrays are written and read through ISerializable. Merge folds a source tree into this one
 * node by node. Get and SetValue address entries by byte index.
 */
using System;
using System.Runtime.Serialization;
using xLib.Serialization;

namespace xLib.Serialization.Table
{
    [Serializable]
    public class TableBool : ISerializable
    {
        public TableBool[] subTable = new TableBool[0];
        public bool[] values = new bool[0];

        //constructor
        public TableBool() { }
        public TableBool(SerializationInfo info, StreamingContext context)
        {
            xLib.Serialization.GetValue.MyGetObject(info, ref subTable, "subTable");
            xLib.Serialization.GetValue.MyGetObject(info, ref values, "values");
        }
        //quotas
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("subTable", subTable);
            info.AddValue("values", values);
        }

        //merge quota
        public void Merge(TableBool source)
        {
            if (source == null) return;

            ExtArray.MergeArray(ref values, source.values);

            if (source.subTable != null)
            {
                // The loop below calls Merge on every slot up to source.subTable.Length - 1. This
                // call must leave subTable at least that long, with a node in each slot.
                ExtArray.Set(ref subTable, source.subTable.Length - 1, null, true);
                for (int sub = 0; sub < source.subTable.Length; sub++)
                    subTable[sub].Merge(source.subTable[sub]);
            }
        }
        public TableBool Get(byte subType)
        {
            // The length is increased first so the slot at subType exists before it is read.
            ExtArray.IncreaseLenght(ref subTable, subType, true);
            return ExtArray.Get(subTable, subType);
        }
        public bool GetValue(byte index)
        {
            return ExtArray.Get(values, index);
        }
        public void SetValue(byte index, bool value)
        {
            ExtArray.Set(ref values, index, value, true);
        }
    }
}
