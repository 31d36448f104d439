/*
 * Binds a litcore.iecef.Mouse activity to radio buttons, text boxes and a hot-key list.
 * SetActivity copies the activity's fields into the controls, and SaveMouseActivity, registered as
 * SaveActivity, copies them back. SetActivity must run first, because saving writes through the
 * mouse field it sets.
 */
namespace MouseActivities {
    using System;
    using System.Windows.Forms;
    using litsdk;
    internal partial class MouseActivityEditor : IActivityView {
        /// <summary>
        /// Holds the activity object itself, so saving edits it in place.
        /// </summary>
        private litcore.iecef.Mouse mouse;
        public MouseActivityEditor() {
            this.InitializeComponent();
            // Pairs each InsertVarName with the text box passed to it.
            this.ivnTextInput.ShowVarName(true, false, true, tbTextInput);
            this.ivnPosX.ShowVarName(true, false, true, tbPosX);
            this.SaveActivity = this.SaveMouseActivity;
            this.ivnPosY.ShowVarName(true, false, true, this.tbPosY);
        }
        public override void SetActivity(Activity activity) {
            // A non-Mouse activity leaves mouse null, so the switch below throws.
            this.mouse = activity as litcore.iecef.Mouse;
            switch (this.mouse.MouseType) {
                case litcore.ictype.MouseType.移动点击:
                    this.rbMoveClick.Checked = true;
                    break;
                case litcore.ictype.MouseType.文字定位:
                    this.rbTextLocate.Checked = true;
                    break;
                case litcore.ictype.MouseType.窗体坐标点击:
                    this.rbWindowCoord.Checked = true;
                    break;
            }
            this.tbPosX.Text = this.mouse.PosX;
            this.tbPosY.Text = this.mouse.PosY;
            this.cbHotKey.Text = this.mouse.HotKey;
            this.tbTextInput.Text = this.mouse.TextInPut;
            this.tbActivityName.Text = this.mouse.Name;
        }
        /// <summary>
        /// If no radio button is checked, MouseType keeps its old value. Only the coordinates are
        /// trimmed; the other fields are stored as typed.
        /// </summary>
        private void SaveMouseActivity() {
            if (this.rbMoveClick.Checked) {
                this.mouse.MouseType = litcore.ictype.MouseType.移动点击;
            } else if (this.rbTextLocate.Checked) {
                this.mouse.MouseType = litcore.ictype.MouseType.文字定位;
            } else if (this.rbWindowCoord.Checked) {
                this.mouse.MouseType = litcore.ictype.MouseType.窗体坐标点击;
            }
            this.mouse.PosX = this.tbPosX.Text.Trim();
            this.mouse.PosY = this.tbPosY.Text.Trim();
            this.mouse.TextInPut = this.tbTextInput.Text;
            this.mouse.HotKey = this.cbHotKey.Text;
            this.mouse.Name = this.tbActivityName.Text;
        }
    }
}
