namespace AdminRun
{
    public class AppData
    {
        #region private member
        private string _exeFilepath = null;
        private string _userName = null;
        private string _passWord = null;
        private string _runFormat = null;
        private string _runResult = null;
        #endregion

        #region class member
        public string ExeFilepath
        {
            get { return _exeFilepath; }
            set { _exeFilepath = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value;  }
        }

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        public string RunFormat
        {
            get { return _runFormat; }
            set { _runFormat = value; }
        }

        public string RunResult
        {
            get { return _runResult; }
            set { _runResult = value; }
        }
        #endregion
    }
}
