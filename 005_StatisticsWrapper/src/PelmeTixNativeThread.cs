/*
 * Holds per-instance threading settings (translation, destination and threading paths, units and
 * language) next to XSLT-related state that is static and so shared by all instances. The settings
 * are exposed through properties, and only units and language can be set from outside. Disposal
 * follows the standard pattern: the public Dispose calls Dispose(true), which runs
 * ReleaseNativeResources.
 */
namespace Statistics.Wrapper
{
    public partial class PelmeTixNativeThread : System.IDisposable
    {
        /// <summary>
        /// Each value is a distinct power of two, so options can be combined with bitwise OR. They
        /// come in opposing pairs, and nothing shown stops both members of a pair from being set
        /// together.
        /// </summary>
        public enum ThreadBevelEnum : uint
        {
            _UseSelection = 1,
            _DoNotUseSelection = 2,
            _WaitCalculation = 4,
            _DoNotWaitCalculation = 8,
            _ApplyForWholePlan=16,
            _ApplyForSinglePart=32
        }; 

        #region Variables
        #region Private member variables and preferences

        private string m_TranslationFileName = null;
        private string m_DestinationFileName = null;
        private string m_ThreadingPath = null;
        private int m_ThreadingUnits;
        private string m_ThreadingLanguage = null;
        #endregion

        #region Protected member variables and preferences

        /// <summary>
        /// These static fields are shared across every instance, unlike the private fields above.
        /// </summary>
        protected static System.Collections.ArrayList m_XmlFilesToRemove = null;
        protected static System.Collections.ArrayList m_DllFilesToRemove = null;
        protected static System.Xml.Xsl.XslCompiledTransform m_XsltCompilerObject = null;
        protected static System.String m_XslCompilerNameWhenCompileDone = null;
        protected string m_XslCompilerNameByDataPreparing = null;
        #endregion
        #endregion // Variables


        #region Properties
        public System.String XslCompilerName
        {
            get
            {
                // This reads a static field, so every instance returns the same name.
                return m_XslCompilerNameWhenCompileDone;
            }
        }
        public System.String DestinationFileName
        {
            get
            {
                return m_DestinationFileName;
            }
        }
        public System.String ThreadingPath
        {
            get
            {
                return m_ThreadingPath;
            }
        }
        public int Units
        {
            get { return m_ThreadingUnits; }
            set { m_ThreadingUnits = value; }
        }
        public string Language
        {
            get { return m_ThreadingLanguage; }
            set { m_ThreadingLanguage = value; }
        }
        #endregion // Properties
        

        

        /// <summary>
        /// When disposing is false, nothing is released.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
			{
                this.ReleaseNativeResources();
			}
        }

        public void Dispose()
        {
            this.Dispose(true);
            // This tells the garbage collector not to run a finalizer for this object, because
            // cleanup has already run.
            System.GC.SuppressFinalize(this);
        }
    }
}
