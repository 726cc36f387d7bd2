/*
 * Checks DialogUtils drag-and-drop handling on a plain TextBox without showing any window.
 */
using System.Windows.Forms;
using CryptLibrary.utils;
using Xunit;

namespace Security.Tests
{
    public class DialogUtilsTest
    {
        private static DragEventArgs Drop(IDataObject data)
        {
            // Builds drop arguments with no key state, position zero, every effect allowed and
            // None as the starting effect, so the handler's choice is visible.
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        }

        [Fact]
        public void DropPutsFirstPathIntoTheTextBox()
        {
            var tb = new TextBox();
            // With two dropped paths, only the first reaches the text box.
            DialogUtils.HandleDragDrop(tb, Drop(new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.txt", "/tmp/b.txt" })));
            Assert.Equal("/tmp/a.txt", tb.Text);
        }

        [Fact]
        public void DragEnterCopiesFilesOnly()
        {
            var files = Drop(new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.txt" }));
            // A null sender works, because the handler reads only the event arguments.
            DialogUtils.HandleDragEnter(null, files);
            Assert.Equal(DragDropEffects.Copy, files.Effect);

            // Plain text data is not a file drop, so the effect stays None.
            var text = Drop(new DataObject(DataFormats.Text, "a.txt"));
            DialogUtils.HandleDragEnter(null, text);
            Assert.Equal(DragDropEffects.None, text.Effect);
        }
    }
}
