namespace Fenleza.Common
{
    /// <summary>
    /// This simple class can be inherited from to develop the progress indication functionality.
    /// </summary>
    public class GeneralProcessor : IProgressive
    {
        /// <summary>
        /// For internal use only.
        /// </summary>
        private ProgressFunc _UpdateProgress;
        /// <summary>
        /// Wrapper.
        /// </summary>
        public ProgressFunc UpdateFunc
        {
            get
            {
                return _UpdateProgress;
            }
            set
            {
                _UpdateProgress = value;
            }
        }

        /// <summary>
        /// Title
        /// </summary>
        private string _Title;

        /// <summary>
        /// Title.
        /// </summary>
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }

        /// <summary>
        /// Dialog Description.
        /// </summary>
        private string _Description;

        /// <summary>
        /// Dialog Description.
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// Just a wrapper for the UpdateFunc.
        /// </summary>
        public UserAction Update(int ACurrentValue, int ATotalValue, string AComment)
        {
            if ( MaxUpdates > 0 ) {
                MaxUpdates--;
                if ( MaxUpdates == 0 ) {
                    MaxUpdates = -1;
                    return UserAction.RequestAbort;
                }
            }

            if( _UpdateProgress != null ) {
                return _UpdateProgress(ACurrentValue, ATotalValue, AComment);
            } else {
                return UserAction.Calm;
            }
        }

        /// <summary>
        /// Helper field, used for aborting processing after number of updates for debug purpose.
        /// </summary>
        public int MaxUpdates = -1;
    }
}
