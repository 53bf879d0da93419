using UnityEngine.Scripting;

namespace UnityEngine.InputSystem
{
    /// <summary>
    /// Tightly packed (could be fit into a long) index to identify a specific binding control for a given action,
    /// to distinguish which binding matched on an action
    /// </summary>
    internal readonly struct InputActionStateMonitorIndex
    {
        private readonly long m_Packed;

        InputActionStateMonitorIndex(long packed)
        {
            m_Packed = packed;
        }

        /// <summary>
        /// The whole struct data packed
        /// </summary>
        public long Packed => m_Packed;

        public static implicit operator long(InputActionStateMonitorIndex index)
        {
            return index.m_Packed;
        }

        /// <summary>
        /// Wraps the value as is, with no range checks.
        /// </summary>
        public static InputActionStateMonitorIndex FromPacked(long packed)
        {
            return new InputActionStateMonitorIndex(packed);
        }

        public static InputActionStateMonitorIndex Create(int mapIndex, int controlIndex, int bindingIndex, int priority)
        {
            // Layout: control in bits 0-23, binding in 24-39, map in 40-47, priority in 48-63.
            // Only priority is masked, so a control, binding or map index wider than its field, or
            // negative, spills into higher fields and corrupts them.
            long packed = controlIndex;
            packed |= (long)bindingIndex << 24;
            packed |= (long)mapIndex << 40;
            // Priority keeps only its low 16 bits, so Priority reads back unsigned; a priority of
            // -1 returns 65535.
            packed |= (long)(priority & ushort.MaxValue) << 48;
            return new InputActionStateMonitorIndex(packed);
        }

        /// The control index
        public int ControlIndex => (int)(m_Packed & 0xFFFFFF);

        /// The binding index
        public int BindingIndex => (int)((m_Packed >> 24) & 0xFFFF);

        /// The map index in InputActionState for a given InputActionMap
        public int MapIndex => (int)((m_Packed >> 40) & 0xFF);

        /// Priority
        public int Priority => (int)((m_Packed >> 48) & ushort.MaxValue);
    }
}
