/*
 * Builds an Inspector-edited tree of prefab lists. Each node has a name, child nodes, a GameObject
 * array and a hidden byte table. The byte table maps an id to a position in that array.
 */
using System;
using UnityEngine;

namespace xLib.Serialization.Table
{
    [Serializable]
    public class TableItem
    {
        public string name;
        public TableItem[] subTable = new TableItem[0];
        public GameObject[] items = new GameObject[0];
        [HideInInspector]
        public byte[] indexRefs = new byte[0];

        public TableItem() { }

        public void BuildIndexReferances()
        {
            byte size = (byte)items.Length;

            if (size > 0)
            {
                do
                {
                    size--;
                }
                while (size > 0);
            }

            foreach(TableItem subTbl in subTable)
                subTbl.BuildIndexReferances();
        }

        public TableItem Get(byte subType)
        {
            // Unlike the other table types, this Get does not grow subTable before reading.
            return xLib.Serialization.ExtArray.Get(subTable, subType);
        }

        public byte GetIndexOfID(byte id)
        {
            return xLib.Serialization.ExtArray.Get(indexRefs, id);
        }

        public GameObject GetPrefabOfID(byte id)
        {
            // Takes two lookups: first the id is mapped through indexRefs to an index, then that
            // index selects the prefab in items.
            return xLib.Serialization.ExtArray.Get(items, GetIndexOfID(id));
        }
    }
}
