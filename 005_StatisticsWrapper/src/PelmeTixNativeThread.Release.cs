namespace Statistics.Wrapper
{
    public partial class PelmeTixNativeThread
    {
        /// <summary>
        /// Deletes the temporary XML and DLL files listed for removal, empties both lists and
        /// drops the compiled transform.
        /// </summary>
        protected void ReleaseNativeResources()
        {
            foreach (System.Collections.ArrayList files in new[] { m_XmlFilesToRemove, m_DllFilesToRemove })
            {
                if (files == null)
                    continue;
                foreach (string file in files)
                {
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch (System.Exception)
                    {
                        // A file still in use stays behind; the rest are removed.
                    }
                }
                files.Clear();
            }
            m_XsltCompilerObject = null;
        }
    }
}
