using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GUIComponentLib
{
    /// <summary>
    /// How a BGBox draws its background picture.
    /// </summary>
    public enum ImageOperationMode
    {
        Stretch
    }

    /// <summary>
    /// Crops for saved pictures. No member is 0, so a crop type of 0 keeps the full width.
    /// </summary>
    public enum BGImageCutType
    {
        cutFourToThree = 1,
        cutSixteenToNine = 2
    }

    /// <summary>
    /// Base form of the program's full-screen windows.
    /// </summary>
    public class BGForm : Form
    {
    }

    /// <summary>
    /// Picture button. It shows SelectedBackgroundPicture while Selected, else
    /// UnselectedBackgroundPicture, drawn over its (possibly transparent) background. Image is
    /// drawn only while no background picture is set.
    /// </summary>
    public class BGBox : PictureBox
    {
        private bool selected;
        private Image selectedBackgroundPicture;
        private Image unselectedBackgroundPicture;

        public ImageOperationMode BackgroundImageMode { get; set; }

        public object BoxGroup { get; set; }

        public int Index { get; set; }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        public Image SelectedBackgroundPicture
        {
            get { return selectedBackgroundPicture; }
            set { selectedBackgroundPicture = value; Invalidate(); }
        }

        public Image UnselectedBackgroundPicture
        {
            get { return unselectedBackgroundPicture; }
            set { unselectedBackgroundPicture = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image picture = selected ? selectedBackgroundPicture : unselectedBackgroundPicture;
            if (picture == null)
            {
                base.OnPaint(pe);
                return;
            }
            pe.Graphics.DrawImage(picture, ClientRectangle);
        }
    }

    /// <summary>
    /// Panel that can belong to a BGPanelGroup. ControlHide marks a panel that the group hides
    /// when another panel is selected.
    /// </summary>
    public class BGPanel : Panel
    {
        private BGPanelGroup panelGroup;

        public bool ControlHide { get; set; }

        public bool UseBackgroundCutting { get; set; }

        public BGPanelGroup PanelGroup
        {
            get { return panelGroup; }
            set
            {
                panelGroup = value;
                if (panelGroup != null)
                    panelGroup.Panels.Add(this);
            }
        }
    }

    /// <summary>
    /// Panels shown one at a time.
    /// </summary>
    public class BGPanelGroup
    {
        internal List<BGPanel> Panels = new List<BGPanel>();

        /// <summary>
        /// Hides every panel of the group that has ControlHide set, except selected (null: all).
        /// </summary>
        public void SendUnselected(BGPanel selected)
        {
            foreach (BGPanel panel in Panels)
            {
                if (panel != selected && panel.ControlHide)
                    panel.Visible = false;
            }
        }
    }
}
