/*
 * Checks that the four fields of the index pack into one 64-bit value and read back unchanged,
 * from Create and after a round trip through a long.
 */
using Xunit;

namespace UnityEngine.InputSystem
{
    public class InputActionStateMonitorIndexTests
    {
        [Fact]
        public void CreatePacksEachField()
        {
            var index = InputActionStateMonitorIndex.Create(5, 1234, 77, 3);
            // Control 1234 fills the low 24 bits, then binding 77, map 5, and priority 3 in the
            // top 16: 1234 + 77·2^24 + 5·2^40 + 3·2^48.
            Assert.Equal(849923780117714L, index.Packed);
            Assert.Equal((5, 1234, 77, 3), (index.MapIndex, index.ControlIndex, index.BindingIndex, index.Priority));
        }

        [Fact]
        public void LongRestoresThroughFromPacked()
        {
            // Uses the implicit conversion from the index to long.
            long packed = InputActionStateMonitorIndex.Create(5, 1234, 77, 3);
            var index = InputActionStateMonitorIndex.FromPacked(packed);
            Assert.Equal((5, 1234, 77, 3), (index.MapIndex, index.ControlIndex, index.BindingIndex, index.Priority));
        }

        // One field at full width at a time, so that a field overlapping its neighbour shows.
        [Theory]
        [InlineData(255, 0, 0, 0, 0)]
        [InlineData(0, 16777215, 0, 0, 0)]
        [InlineData(0, 0, 65535, 0, 0)]
        [InlineData(0, 0, 0, 65535, 65535)]
        [InlineData(0, 0, 0, -1, 65535)]
        public void FieldsStayApart(int map, int control, int binding, int priority, int readPriority)
        {
            var index = InputActionStateMonitorIndex.Create(map, control, binding, priority);
            // Priority reads back as 16 unsigned bits, so -1 gives 65535.
            Assert.Equal((map, control, binding, readPriority), (index.MapIndex, index.ControlIndex, index.BindingIndex, index.Priority));
        }
    }
}
