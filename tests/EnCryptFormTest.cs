/*
 * Checks that EnCryptForm opens with its Japanese title and a 16-by-16 icon. The assembly-wide
 * setting stops test classes running in parallel, since several use fixed shared file paths.
 */
using System.Drawing;
using EnCrypt;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class EnCryptFormTest
    {
        [Fact]
        public void OpensWithTitleAndIconFromResource()
        {
            using (var form = new EnCryptForm())
            {
                Assert.Equal("暗号化ツール", form.Text);
                Assert.Equal(new Size(16, 16), form.Icon.Size);
            }
        }
    }
}
