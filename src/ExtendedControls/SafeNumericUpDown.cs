/*
 * Hides NumericUpDown's ValueChanged and Value. Handlers added here are also kept in eventHandler,
 * and the Value setter detaches them, clamps into Minimum..Maximum and reattaches them. Values set
 * from code therefore raise no ValueChanged, but user edits do.
 */
using System;
using System.Windows.Forms;

namespace ExtendedControls
{
    public class SafeNumericUpDown : NumericUpDown
    {
        bool bypassEvent;
        EventHandler eventHandler;

        public new event EventHandler ValueChanged
        {
            add
            {
                eventHandler += value;
                base.ValueChanged += value;
            }
            remove
            {
                eventHandler -= value;
                base.ValueChanged -= value;
            }
        }

        public new decimal Value
        {
            get { return base.Value; }
            set
            {
                base.ValueChanged -= eventHandler; 
                // Clamping keeps the base setter from throwing ArgumentOutOfRangeException for
                // values outside the range.
                if (value > Maximum) { base.Value = Maximum; }
                else if (value < Minimum) { base.Value = Minimum; }
                else { base.Value = value; }
                base.ValueChanged += eventHandler; 
            }
        }
    }
}
