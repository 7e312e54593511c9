/*
 * Holds ElementNew controls in insertion order. Add ignores null, and the indexer reads or
 * replaces entries, with List<T> throwing ArgumentOutOfRangeException for an index outside
 * 0..Count-1.
 */
using ExtendedControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PitchComparer
{
    class ElementCollection
    {
        List<ElementNew> items = new List<ElementNew>();
        public EventHandler ItemsUpdated;

        public void Add(ElementNew item)
        {
            if (item != null)
            {
                item.ButtonUpClick += (s, e) =>
                    {
                    };
                items.Add(item);
            }
        }

        public ElementNew this[int index]
        {
            get
            {
                return items[index];
            }
            set
            {
                items[index] = value;
            }
        }
    }
}
