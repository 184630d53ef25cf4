using System;
using System.Reflection;
using Windows.System;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// Keyboard handling of MainPage that runs without a page. PanMapInBirdsEyeMode focuses the
    /// map control (a XAML element) before it picks the direction, so it has no test here.
    /// </summary>
    public class MainPageKeyTests
    {
        [Fact]
        public void FunctionNavigationAndModifierKeysDoNotStartTypeToSearch()
        {
            MethodInfo ignore = typeof(MainPage).GetMethod("ignoreKeyForTypeToSearch", BindingFlags.NonPublic | BindingFlags.Static);
            Func<VirtualKey, bool> ignored = key => (bool)ignore.Invoke(null, new object[] { key });

            foreach (VirtualKey key in new[] { VirtualKey.F1, VirtualKey.F24, VirtualKey.Escape, VirtualKey.Tab, VirtualKey.Left, VirtualKey.Shift, VirtualKey.Back })
            {
                Assert.True(ignored(key), key.ToString());
            }

            foreach (VirtualKey key in new[] { VirtualKey.A, VirtualKey.Number5, VirtualKey.NumberPad5, VirtualKey.Space })
            {
                Assert.False(ignored(key), key.ToString());
            }
        }
    }
}
