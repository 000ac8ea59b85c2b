/*
 * Derives from PelmeTixNativeThread to fill its two temporary-file lists directly, then checks
 * that Dispose deletes every listed file and empties both lists.
 */
using System.Collections;
using System.IO;
using Xunit;

public class WrapperTests : Statistics.Wrapper.PelmeTixNativeThread
{
    [Fact]
    public void DisposeDeletesTheListedTemporaryFiles()
    {
        string xml = Path.GetTempFileName(), dll = Path.GetTempFileName();
        m_XmlFilesToRemove = new ArrayList { xml };
        m_DllFilesToRemove = new ArrayList { dll };
        Dispose();
        Assert.False(File.Exists(xml) || File.Exists(dll));
        Assert.Empty(m_XmlFilesToRemove);
        Assert.Empty(m_DllFilesToRemove);
    }
}
