
/*
 * Keeps at most one BaseFrameIconComponent selected by setting isSelected on the chosen frame and
 * clearing it on the previous one; SelectFrame clears before it selects, so passing null just
 * deselects.
 */
namespace SimMan
{
    /// <summary>
    /// Implements the logic for tracking and deselecting/selecting BaseFrameIconControls.
    /// </summary>
    internal class SelectedFrameIconHandler
    {
        /// <summary>
        /// Null means nothing is selected; otherwise it holds the one frame this handler has marked
        /// isSelected.
        /// </summary>
        BaseFrameIconComponent selectedItem;

        public SelectedFrameIconHandler()
        {
        }

        public void SelectFrame(BaseFrameIconComponent selectMe)
        {
            // Clearing first means reselecting the current frame ends with it still selected.
            UnSelectCurrentFrame();
            if (selectMe == null) return;
            selectedItem = selectMe;
            selectedItem.isSelected = true;
        }

        public void UnSelectCurrentFrame()
        {
            if (selectedItem != null)
            {
                selectedItem.isSelected = false;
                selectedItem = null;
            }            
        }        

        #region misc

        /// <summary>
        /// returns true if anything's selected
        /// </summary>
        public bool IsAnythingSelected()
        {
            if (selectedItem == null) return false;
            else return true;
        }

        public BaseFrameIconComponent SelectedItem
        {
            get { return selectedItem; }
            private set { selectedItem = value; }
        }
        #endregion
    }
}
