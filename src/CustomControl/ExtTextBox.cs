using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools.CustomControl
{
    /// <summary>
    /// A text box that knows at which end of its selection the caret stands.
    /// </summary>
    public class ExtTextBox : TextBox
    {
        private int _caret = -1;
        private int _caretSelectionStart;
        private int _caretSelectionLength;

        /// <summary>
        /// The caret's position in client coordinates. The caret stands where SetCaretPosition put
        /// it while the selection stays as it was then, else at the selection's end.
        /// </summary>
        public Point GetCaretXYPosition
        {
            get
            {
                if (this._caret < 0 || this._caretSelectionStart != this.SelectionStart || this._caretSelectionLength != this.SelectionLength)
                {
                    return this.GetDisplayPos(this.SelectionStart + this.SelectionLength);
                }

                return this.GetDisplayPos(this._caret);
            }
        }

        /// <summary>
        /// The client position of the character at index.
        /// </summary>
        public Point GetDisplayPos(int index)
        {
            return this.GetPositionFromCharIndex(index);
        }

        /// <summary>
        /// Puts the caret at index and keeps the selection.
        /// </summary>
        public void SetCaretPosition(int index)
        {
            this._caret = index;
            this._caretSelectionStart = this.SelectionStart;
            this._caretSelectionLength = this.SelectionLength;
        }

        /// <summary>
        /// Selects length characters from start. A negative length reaches back from start, with
        /// the caret at the far end, as Windows' text box does.
        /// </summary>
        public new void Select(int start, int length)
        {
            if (length >= 0)
            {
                base.Select(start, length);
                return;
            }

            base.Select(start + length, -length);
            this.SetCaretPosition(start + length);
        }
    }
}
