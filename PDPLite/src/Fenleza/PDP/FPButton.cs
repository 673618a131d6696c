/*
 * Draws a push button by hand and keeps a Checked flag that decides whether it looks pressed. The
 * Behaviour setting picks which click and mouse events change that flag. Every Checked change
 * calls Invalidate, so OnPaint redraws the face, text, bevel and image from the current state. Any
 * exception thrown while painting is logged and not rethrown.
 */
using System;
using System.Windows.Forms ;
using System.Drawing;
using Fenleza.Common ;

namespace Fenleza.PDP {
    class FPButton : Button{

        /// <summary>
        /// With OldRadio only a click changes Checked, and only to true. With LaunchRocket only the
        /// mouse changes it: true while pressed, false on release. LightSwitch takes both paths.
        /// </summary>
        public enum BehaviourType { OldRadio, LightSwitch, LaunchRocket }
        public enum ShowModeType { Text, Image, TextAndImage }

        bool _Checked;
        bool _HasDropDown;
        ShowModeType _ShowMode;
        BehaviourType _Behaviour;

        /// <summary>
        /// The setter invalidates even when the value is unchanged, so the bevel always follows the
        /// flag on the next paint.
        /// </summary>
        public bool Checked {
            get { return _Checked; }
            set { 
                _Checked = value;
                Invalidate(); 
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool HasDropDown {
            get { return _HasDropDown; }
            set { _HasDropDown = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public ShowModeType ShowMode {
            get { return _ShowMode; }
            set { _ShowMode = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public BehaviourType Behaviour {
            get { return _Behaviour; }
            set { _Behaviour = value; }
        }

        public FPButton(){
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            try {
                Graphics g = pevent.Graphics;
                using (Pen pShadow = new Pen(System.Drawing.SystemColors.ButtonShadow, 2))
                using (Pen pLight = new Pen(System.Drawing.SystemColors.ButtonHighlight, 2))
                using (SolidBrush bCopyBack = new SolidBrush(System.Drawing.SystemColors.ButtonFace))
                using (SolidBrush bText = new SolidBrush(System.Drawing.SystemColors.ControlText)) {

                // Covers the whole client area first, so the custom drawing starts from a plain
                // face.
                g.FillRectangle(bCopyBack, new Rectangle(0, 0, this.Width, this.Height));
                //text
                if (ShowMode == ShowModeType.Text || ShowMode == ShowModeType.TextAndImage) {
                    SizeF size = g.MeasureString(Text, Font);
                    // Centres the measured text. For example, Width 80 and text 40 wide give X =
                    // 20, which becomes 28 when an Image is set, even in Text mode.
                    PointF point = new PointF((Width - size.Width) / 2, (Height - size.Height) / 2);
                    if (Image != null) {
                        point.X += 8;
                    }
                    g.DrawString(Text, Font, bText, point);
                }
                // When checked, shadow goes on the top and left and highlight on the bottom and
                // right, giving a sunken look. When unchecked the colours swap for a raised look.
                if (Checked) {
                    g.DrawLine(pShadow, new Point(0, 0), new Point(Width - 1, 0));
                    g.DrawLine(pShadow, new Point(0, 0), new Point(0, Height - 1));
                    g.DrawLine(pLight, new Point(0, Height - 1), new Point(Width - 1, Height - 1));
                    g.DrawLine(pLight, new Point(Width - 1, 0), new Point(Width - 1, Height - 1));
                } else {
                    g.DrawLine(pLight, new Point(0, 0), new Point(Width - 1, 0));
                    g.DrawLine(pLight, new Point(0, 0), new Point(0, Height - 1));
                    g.DrawLine(pShadow, new Point(0, Height - 1), new Point(Width - 1, Height - 1));
                    g.DrawLine(pShadow, new Point(Width - 1, 0), new Point(Width - 1, Height - 1));
                }
                if (Image != null) {
                    if (ShowMode == ShowModeType.Image || ShowMode == ShowModeType.TextAndImage) {
                        // Drawn last, at a fixed offset over the text and bevel, and not fitted to
                        // the button size.
                        g.DrawImage(Image, new Point(3, 2));
                    }
                }
                }
            } catch (Exception ex) { Fenleza.Common.Log.Err("FPButton paint crashed", ex) ; }
        }

        protected override void OnClick(EventArgs e) {
            if (_Behaviour == BehaviourType.LaunchRocket) {
                base.OnClick(e);
                return;
            }
            // Click only ever sets Checked, so an OldRadio button stays checked until Checked is
            // set false through the property.
            if (!Checked) {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            if (_Behaviour == BehaviourType.OldRadio) {
                base.OnMouseDown(e);
                return;
            }
            Checked = true;
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e) {
            if (_Behaviour == BehaviourType.OldRadio) {
                base.OnMouseUp(e);
                return;
            }
            Checked = false;
            base.OnMouseUp(e);
        }

    }
}
