using System.IO;
using Obretix;
using Xunit;

namespace ResetPasswordProBurner.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CopyDirectoryCopiesANestedTreeAndOverwritesExistingFiles()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string source = Path.Combine(root, "source");
            string destination = Path.Combine(root, "destination");
            Directory.CreateDirectory(Path.Combine(source, "boot", "efi"));
            File.WriteAllText(Path.Combine(source, "top.txt"), "old");
            File.WriteAllText(Path.Combine(source, "boot", "efi", "loader.cfg"), "cfg");
            try
            {
                WtCommon.CopyDirectory(source, destination);
                File.WriteAllText(Path.Combine(source, "top.txt"), "new");
                WtCommon.CopyDirectory(source, destination);

                Assert.Equal("new", File.ReadAllText(Path.Combine(destination, "top.txt")));
                Assert.Equal("cfg", File.ReadAllText(Path.Combine(destination, "boot", "efi", "loader.cfg")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
