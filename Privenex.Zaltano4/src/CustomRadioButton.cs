/*
 * Checkbox-based control that acts as a radio button grouped by a string name instead of by
 * container. When it becomes checked, it collects the CustomRadioButton controls that
 * AllDescendingControls yields for its parent or its form, as GroupNameLevel chooses. It then
 * unchecks each one other than itself that shares its GroupName. Clicks on a button that is
 * already checked are ignored, so the user cannot clear it. Painting replaces the checkbox look
 * with a radio glyph drawn through RadioButtonRenderer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using ContentAlignment = System.Drawing.ContentAlignment;
using System.ComponentModel;
using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4
{
    /// <summary>
    /// Represents a RadioButton with GroupName.
    /// You can specify the level that the GroupName will affect on.
    /// </summary>
    public class CustomRadioButton : CheckBox
    {
        /// <summary>
        /// Scope searched for group members: Parent uses the containing control, Form uses whatever
        /// FindForm returns.
        /// </summary>
        public enum Level
        {
            Parent,
            Form
        }

        /// <summary>
        /// Parent is the enum's zero value, so an unset property already matches the declared
        /// default.
        /// </summary>
        [Category("AdvancedRadioButton")]
        [Description("Gets or sets the level that specifies which RadioButton controls are affected.")]
        [DefaultValue(Level.Parent)]
        public Level GroupNameLevel { get; set; }

        /// <summary>
        /// Compared with string equality, so buttons that all leave it null form one shared group.
        /// </summary>
        [Category("AdvancedRadioButton")]
        [Description("Gets or sets the name that specifies which RadioButton controls are mutually exclusive.")]
        public string GroupName { get; set; }

        #region Event Handlers

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            // Only the change to checked does any work. The Checked = false assignments below
            // re-enter this method for the other buttons but stop here, so nothing cascades.
            if (Checked)
            {
                IEnumerable<CustomRadioButton> radioButtons = null;
                switch (GroupNameLevel)
                {
                    case Level.Parent:
                        if (Parent != null)
                        {
                            radioButtons = Parent.AllDescendingControls().OfType<CustomRadioButton>();
                        }

                        break;
                    case Level.Form:
                        var form = FindForm();
                        if (form != null)
                        {
                            radioButtons = form.AllDescendingControls().OfType<CustomRadioButton>();
                        }

                        break;
                }

                // With no parent, or no form found, radioButtons stays null and nothing is
                // unchecked.
                if (radioButtons != null)
                {
                    foreach (var radioButton in radioButtons)
                    {
                        // The scanned controls can include this button, which must stay checked.
                        if (radioButton != this)
                        {
                            if (radioButton.GroupName == GroupName)
                            {
                                radioButton.Checked = false;
                            }
                        }
                    }
                }
            }
        }

     

        protected override void OnClick(EventArgs e)
        {
            // The base CheckBox click toggles Checked, so running it on a checked button would
            // clear it; skipping it also means Click is not raised then.
            if (!Checked)
            {
                base.OnClick(e);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            CheckBoxRenderer.DrawParentBackground(pevent.Graphics, pevent.ClipRectangle, this);
            // Disabled wins over focus because it is tested last, and focus maps to the Hot look:
            // a focused, enabled, unchecked button draws UncheckedHot.
            var radiobuttonState = RadioButtonState.UncheckedNormal;
            if (Checked)
            {
                radiobuttonState = RadioButtonState.CheckedNormal;
                if (Focused)
                {
                    radiobuttonState = RadioButtonState.CheckedHot;
                }
                if (!Enabled)
                {
                    radiobuttonState = RadioButtonState.CheckedDisabled;
                }
            }
            else
            {
                radiobuttonState = RadioButtonState.UncheckedNormal;
                if (Focused)
                {
                    radiobuttonState = RadioButtonState.UncheckedHot;
                }
                if (!Enabled)
                {
                    radiobuttonState = RadioButtonState.UncheckedDisabled;
                }
            }
            // The text area loses the glyph width. Example: a client area 100 wide with a 13-wide glyph
            // leaves 87 for text.
            var size = RadioButtonRenderer.GetGlyphSize(pevent.Graphics, radiobuttonState);

            var bounds = ClientRectangle;
            bounds.Width -= size.Width;

            Point radioButtonLocation;
            switch (CheckAlign)
            {
                // Right-aligned check: text starts at x 0 and the glyph sits just past the
                // narrowed text area, so a 100-wide client with a 13-wide glyph puts the glyph at
                // x 87.
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    bounds.Location = new Point(0, bounds.Top);
                    // Vertical centring uses integer halves: a height of 20 and a glyph height of
                    // 13 give 10 - 6 = 4.
                    radioButtonLocation = new Point(bounds.Right, bounds.Height / 2 - size.Height / 2);
                    break;
                // Any other CheckAlign, left or centre, puts the glyph at x 0 and shifts the text
                // right by the glyph width.
                default:
                    bounds.Location = new Point(bounds.Left + size.Width, bounds.Top);
                    radioButtonLocation = new Point(0, bounds.Height / 2 - size.Height / 2);
                    break;
            }


            RadioButtonRenderer.DrawRadioButton(pevent.Graphics, radioButtonLocation, bounds, Text, Font, GetTextFormatFlags(), Focused, radiobuttonState);
        }

        #endregion

        /// <summary>
        /// TopLeft needs no flags because Default aligns top-left. A value outside the nine
        /// alignments throws, and that exception would come out of OnPaint.
        /// </summary>
        private TextFormatFlags GetTextFormatFlags()
        {
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                    return TextFormatFlags.Default;
                case ContentAlignment.TopCenter:
                    return TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight:
                    return TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft:
                    return TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleCenter:
                    return TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleRight:
                    return TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                case ContentAlignment.BottomLeft:
                    return TextFormatFlags.Bottom;
                case ContentAlignment.BottomCenter:
                    return TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.BottomRight:
                    return TextFormatFlags.Bottom | TextFormatFlags.Right;
                default:
                    throw new InvalidOperationException("Invalid TextAlign");
            }
        }

    }
}
