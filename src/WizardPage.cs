using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace GarmeRia
{
    public delegate void RequiredButtonsChangeHandler( object source );

    /// <summary>
    /// A page of a Wizard. The page names its header and the buttons it needs, and a derived page
    /// returns false from Back, Next, Finish, Cancel or Close to keep the wizard where it is.
    /// </summary>
    public class WizardPage : UserControl
    {
        #region Private Members

        private RequiredButtonsChangeHandler m_RequiredButtonsChangeHandler = null;
        private bool m_bShowHeader = true;
        private string m_sHeaderTitle;
        private string m_sHeaderDescription;
        private bool m_bShowButtonBack = true;
        private bool m_bShowButtonNext = true;
        private bool m_bShowButtonCancel = true;
        private bool m_bShowButtonFinish = false;
        private bool m_bShowButtonClose = false;

        #endregion

        #region Public Events

        // Raised with the page whenever a ShowButton value is set, so the wizard showing the page
        // redraws its buttons.
        public event RequiredButtonsChangeHandler RequiredButtonsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_RequiredButtonsChangeHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_RequiredButtonsChangeHandler -= value; }
        }

        #endregion

        #region Public Properties

        public bool ShowHeader
        {
            get { return m_bShowHeader; }
            set { m_bShowHeader = value; }
        }

        public string HeaderTitle
        {
            get { return m_sHeaderTitle; }
            set { m_sHeaderTitle = value; }
        }

        public string HeaderDescription
        {
            get { return m_sHeaderDescription; }
            set { m_sHeaderDescription = value; }
        }

        public bool ShowButtonBack
        {
            get { return m_bShowButtonBack; }
            set { m_bShowButtonBack = value; PerformRequiredButtonsChange(); }
        }

        public bool ShowButtonNext
        {
            get { return m_bShowButtonNext; }
            set { m_bShowButtonNext = value; PerformRequiredButtonsChange(); }
        }

        public bool ShowButtonCancel
        {
            get { return m_bShowButtonCancel; }
            set { m_bShowButtonCancel = value; PerformRequiredButtonsChange(); }
        }

        public bool ShowButtonFinish
        {
            get { return m_bShowButtonFinish; }
            set { m_bShowButtonFinish = value; PerformRequiredButtonsChange(); }
        }

        public bool ShowButtonClose
        {
            get { return m_bShowButtonClose; }
            set { m_bShowButtonClose = value; PerformRequiredButtonsChange(); }
        }

        #endregion

        #region Public Methods

        // Each returns whether the wizard may go on with that button.
        public virtual bool Back()   { return true; }
        public virtual bool Next()   { return true; }
        public virtual bool Finish() { return true; }
        public virtual bool Cancel() { return true; }
        public virtual bool Close()  { return true; }

        // Called once the page is shown.
        public virtual void Activate()
        {
        }

        #endregion

        private void PerformRequiredButtonsChange()
        {
            if (m_RequiredButtonsChangeHandler != null)
                m_RequiredButtonsChangeHandler(this);
        }
    }
}
