/*
 * Checks through reflection that every static string property of the resource class yields
 * non-blank text.
 */
using System.Linq;
using System.Reflection;
using com.ibm.team.explorer.admin.resources;
using Xunit;

namespace WinExplorerConsole.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryTextIsInTheEmbeddedResource()
        {
            PropertyInfo[] texts = typeof(WinExplorerConsoleResources).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

            // Assert.All passes on an empty array, so this keeps the test from passing when
            // reflection finds nothing.
            Assert.NotEmpty(texts);
            Assert.All(texts, p => Assert.False(string.IsNullOrWhiteSpace((string)p.GetValue(null)), p.Name));
        }
    }
}
