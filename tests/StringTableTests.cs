using System.Linq;
using System.Reflection;
using stateview;
using Xunit;

public class StringTableTests
{
    /// <summary>
    /// 文字列は保持も表示もしない。失敗時はアクセサ名だけを出す
    /// </summary>
    [Fact]
    public void EveryAccessorDecodesWellFormedTextAndCachesIt()
    {
        // The table is found by its full name, so renaming it breaks this test.
        var table = typeof(MainForm).Assembly.GetType("App.Text.StringTable");
        var accessors = table.GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(m => m.Name.StartsWith("GetString")).ToList();
        // The count is fixed, so adding or removing an accessor fails here.
        Assert.Equal(111, accessors.Count);

        foreach (var m in accessors)
        {
            var first = m.Invoke(null, null);
            // U+FFFD marks a badly decoded character. Only the accessor name is shown on failure.
            Assert.True(first is string s && s.IndexOf('\uFFFD') < 0, m.Name);
            // The same reference on a second call shows the result is cached.
            Assert.True(ReferenceEquals(first, m.Invoke(null, null)), m.Name);
        }
    }
}
