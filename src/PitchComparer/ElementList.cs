/*
 * Turns each file dropped on the panel into an ElementNew and adds them in drop order. Each
 * child's up, down and delete buttons move or remove it within the panel's Controls and then raise
 * CollectionChanged. A child's pitch change is passed on through CollectionItemChanged with that
 * child as the payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PitchComparer
{
    /// <summary>
    /// Carries one read-only value with an event. It holds the changed ElementNew here, and a
    /// decimal for ElementNew's pitch event.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        readonly T value;

        public EventArgs(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return this.value; }
        }
    }

    public class FlowLayoutPanelSoundList : FlowLayoutPanel
    {
        /// <summary>
        /// These delegate fields have no default handler, so every raise below checks for null
        /// first.
        /// </summary>
        public EventHandler CollectionChanged;
        public EventHandler<EventArgs<ElementNew>> CollectionItemChanged;

        public FlowLayoutPanelSoundList()
        {
            this.AllowDrop = true;
            this.DragEnter += delegate(object s, DragEventArgs e)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            };
            this.DragDrop += delegate(object s, DragEventArgs e)
            {
                string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // Every dropped path gets its own control; no extension check is made here.
                this.AddControls(fileName);
            };
        }

        private void AddControls(string[] paths)
        {
            foreach (string path in paths)
            {
                var control = new ElementNew();
                control.WaveFilePath = path;
                control.PitchValueChanged += delegate(object s, EventArgs<decimal> e)
                {
                    // The sender must be an ElementNew, since it becomes the payload passed on.
                    if (this.CollectionItemChanged != null && s is ElementNew)
                        this.CollectionItemChanged(this, new EventArgs<ElementNew>((ElementNew)s));
                };
                control.EnabledChanged += delegate(object s, EventArgs e)
                {
                    if (this.CollectionChanged != null) this.CollectionChanged(this, EventArgs.Empty);
                };
                control.ButtonUpClick += delegate(object s, EventArgs e)
                {
                    if (s is ElementNew)
                    {
                        var origin = (ElementNew)s;
                        if (this.Controls.Contains(origin))
                        {
                            // Child index in Controls is the panel's flow order, so lowering it by
                            // one moves the item up one place. The first item returns early and
                            // raises nothing.
                            int current = this.Controls.GetChildIndex(origin);
                            if (current <= 0) return; // 先頭の要素は上に上げられない
                            this.Controls.SetChildIndex(origin, current - 1);
                        }
                    }
                    if (this.CollectionChanged != null) this.CollectionChanged(this, EventArgs.Empty);
                };
                control.ButtonDownClick += delegate(object s, EventArgs e)
                {
                    if (s is ElementNew)
                    {
                        var origin = (ElementNew)s;
                        if (this.Controls.Contains(origin))
                        {
                            int current = this.Controls.GetChildIndex(origin);
                            // Raising the index by one moves the item down one place.
                            this.Controls.SetChildIndex(origin, current + 1);
                        }
                    }
                    if (this.CollectionChanged != null) this.CollectionChanged(this, EventArgs.Empty);
                };
                control.ButtonDeleteClick += delegate(object s, EventArgs e)
                {
                    if (s is ElementNew)
                    {
                        var origin = (ElementNew)s;
                        if (this.Controls.Contains(origin))
                        {
                            this.Controls.Remove(origin);
                            // Removing a control does not dispose it, so it is disposed here once
                            // it has left the panel.
                            origin.Dispose();
                        }
                    }
                    if (this.CollectionChanged != null) this.CollectionChanged(this, EventArgs.Empty);
                };
                // Added at the end, so new files appear after the existing ones.
                this.Controls.Add(control);
            }
        }
    }
}
