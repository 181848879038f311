/*
 * Builds a tree of byte values. Each node holds a values array and child nodes, and both are
 * written and read through ISerializable. Merge folds a source tree into this one, growing the
 * child array to the source's length and recursing per slot. AddToAllValues shifts every value in
 * the whole tree.
 */
using System;
using System.Runtime.Serialization;
using xLib.Math;
using xLib.Serialization;

namespace xLib.Serialization.Table
{
    [Serializable]
    public class TableByte : ISerializable
    {
        public TableByte[] subTable = new TableByte[0];
        public byte[] values = new byte[0];

        //constructor
        public TableByte() { }
        public TableByte(SerializationInfo info, StreamingContext context)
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
        public void Merge(TableByte source)
        {
            if (source == null) return;

            ExtArray.MergeArray(ref values, source.values);

            if (source.subTable != null)
            {
                // The loop merges every index below source.subTable.Length. Each slot up to that
                // length therefore has to hold a node after this call.
                ExtArray.Set(ref subTable, source.subTable.Length - 1, null, true);
                for (int sub = 0; sub < source.subTable.Length; sub++)
                    subTable[sub].Merge(source.subTable[sub]);
            }
        }
        public void AddToAllValues(int value, bool stayPositive)
        {
            // The same value and stayPositive flag are passed unchanged to every level. A tree
            // with three nested nodes therefore gets the shift applied three times, once per
            // node's own values.
            MathArray.AddToAll(values, value, stayPositive);
            for (int i = 0; i < subTable.Length; i++)
                subTable[i].AddToAllValues(value, stayPositive);
        }
        public void SetValue(byte index, byte value)
        {
            ExtArray.Set(ref values, index, value, true);
        }
        public TableByte Get(byte subType)
        {
            // The slot at subType is made to exist before the read.
            ExtArray.IncreaseLenght(ref subTable, subType, true);
            return ExtArray.Get(subTable, subType);
        }
        public byte GetValue(byte index)
        {
            return ExtArray.Get(values, index);
        }
    }
}
