/*
 * Makes a change to one public property of any object undoable, finding the property by name
 * through reflection. PerformUndoAction captures the current value and writes the new one, and
 * Undo writes the captured value back. When no property of that name exists, both calls return
 * false and change nothing.
 */
using System.Reflection;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.UndoRedo;

namespace ZenviLio.FpSpreadExt
{
    public class PropertyChangeUndoAction : UndoAction
    {
        private object target;
        private string property;
        private object oldvalue;
        private object newvalue;
        private PropertyInfo pi;

        public PropertyChangeUndoAction(object target, string property, object newvalue)
        {
            this.target = target;
            this.property = property;
            this.newvalue = newvalue;
            this.pi = target.GetType().GetProperty(property);
        }

        public override bool PerformUndoAction(object sender)
        {
            if (SaveUndoState())
            {
                pi.SetValue(target, newvalue, null);
                return true;
            }
            return false;
        }

        protected override bool SaveUndoState()
        {
            if (pi != null)
            {
                // Captured on each perform, so Undo restores the value from just before the latest
                // PerformUndoAction; before any perform, Undo writes null.
                oldvalue = pi.GetValue(target, null);
                return true;
            }
            return false;
        }

        public override bool Undo(object sender)
        {
            if (pi != null)
            {
                pi.SetValue(target, oldvalue, null);
                return true;
            }
            return false;
        }
    }
}
