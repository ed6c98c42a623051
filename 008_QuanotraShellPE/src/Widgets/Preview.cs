/*
 * Draws scaled mock-ups of the BV and BVR layouts and of an A4 page inside WinForms controls, with
 * a magnifier that follows the mouse. Preview holds the shared state. PointZoom turns logical
 * units into pixels through zoomFix, the optional magnifier zoom around origin, and scaleFactor.
 * Mouse events change isMouseInside, origin and zoom, then call Invalidate so that OnPaint runs
 * PaintPreview again. BVGeneric paints the layout common to both slip kinds and asks its
 * subclasses for colors, text lines and three paint hooks; BVPreview reads its data from
 * form.Settings.BV and BVRPreview from form.Settings.GetBVR(Index). PageA4 paints the logo, header
 * and address block from the same form, so Form must be set before any of these layouts is
 * painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Quanotra.ShellPE.Resources;

namespace Quanotra.ShellPE.Widgets
{
    /// <summary>
    /// Preview d'un BV ou BVR.
    /// </summary>
    class BVGeneric : Preview
    {
        /// <summary>
        /// Fits the 300-unit-wide logical layout to StandardSize: 391/300 gives a zoomFix of about
        /// 1.303.
        /// </summary>
        public BVGeneric()
        {
            this.zoomFix = BVGeneric.StandardSize.Width/300.0f;  // 1.0 = 300*276

            // The brushes and pens are built once from the virtual color properties; in C# these
            // calls already dispatch to the subclass overrides, so each subclass gets its own
            // palette, but the overrides must not rely on state set in a subclass constructor.
            this.pinkBrush   = new SolidBrush(this.BackgroundColor);
            this.orangeBrush = new SolidBrush(this.TextColor);
            this.blackBrush  = new SolidBrush(Color.Black);
            this.whiteBrush  = new SolidBrush(Color.White);

            this.blackPen       = new Pen(new SolidBrush(Color.Black));
            this.grayPen        = new Pen(new SolidBrush(Color.LightGray));
            this.orangePen      = new Pen(new SolidBrush(this.TextColor));
            this.orangeLightPen = new Pen(new SolidBrush(this.TextLightColor));
        }

        /// <summary>
        /// The pixel size expected at scaleFactor 1; with zoomFix it makes DrawingRectangle about
        /// 300 by 212 logical units (276/1.303 rounded).
        /// </summary>
        public static Size StandardSize
        {
            get
            {
                return new Size(391, 276);
            }
        }


        /// <summary>
        /// Everything is placed in logical units through PointZoom and RectangleZoom, so the same
        /// code serves the normal and the magnified view. Order matters: background fills first,
        /// then frame lines, the PaintReference hook, the fixed captions, the issuer block,
        /// PaintCommunication and PaintCodage, and last the border on top of all.
        /// </summary>
        protected override void PaintPreview(PaintEventArgs e)
        {
            Rectangle rect = this.DrawingRectangle;

            // Rows 0 to 160 take the subclass background color and the rest stays white; the
            // coding lines drawn by PaintCodage at y 172 and 188 fall in the white part.
            e.Graphics.FillRectangle(this.pinkBrush, this.RectangleZoom(0, 0, rect.Width, 160));
            e.Graphics.FillRectangle(this.whiteBrush, this.RectangleZoom(0, 160, rect.Width, rect.Height-160));

            // Frame: a rule at y 8, a column divider at x 120, a horizontal split at y 60 to the
            // right of it, and a short divider at x 234 above that split.
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(0, 0), this.PointZoom(0, 8));
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(0, 8), this.PointZoom(rect.Width, 8));
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(120, 8), this.PointZoom(120, 160));
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(120, 60), this.PointZoom(rect.Width, 60));
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(234, 8), this.PointZoom(234, 60));

            // Two corner marks meet the bottom of the colored area, at x 6 and x 288.
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(6, 160), this.PointZoom(6, 155));
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(6, 160), this.PointZoom(16, 160));

            e.Graphics.DrawLine(this.blackPen, this.PointZoom(288, 160), this.PointZoom(288, 155));
            e.Graphics.DrawLine(this.blackPen, this.PointZoom(288, 160), this.PointZoom(278, 160));

            // A circle outline in the light text color spanning x 250 to 286.
            e.Graphics.DrawEllipse(this.orangeLightPen, this.RectangleZoom(250, 16, 36, 36));

            this.PaintReference(e);

            // Eleven cells 10 units apart starting at x 6. Cell 8 becomes a dot instead of a box,
            // so boxes are drawn for i 0 to 7, 9 and 10.
            for (int i=0; i<11; i++)
            {
                if (i == 8)
                {
                    e.Graphics.DrawString(".", this.CodeFont, this.blackBrush, this.PointZoom(7+10*i, 104));
                }
                else
                {
                    Rectangle p = this.RectangleZoom(6+10*i,100f, 8,11);
                    e.Graphics.FillRectangle(this.whiteBrush, p);
                    e.Graphics.DrawRectangle(this.orangePen, p);

                    // Cells 2 and 5 get a small filled triangle whose apex touches the box top at
                    // y 100 and whose base lies at y 98.
                    if (i == 2 || i == 5)
                    {
                        GraphicsPath path = new GraphicsPath();
                        Point[] s = new Point[3];
                        s[0] = this.PointZoom(5+10*i, 100f);
                        s[1] = this.PointZoom(4+10*i, 98f);
                        s[2] = this.PointZoom(6+10*i, 98f);
                        path.AddLines(s);
                        e.Graphics.FillPath(this.orangeBrush, path);
                    }
                }
            }

            e.Graphics.DrawString("Einzahlung Giro",              this.BigFont, this.blackBrush, this.PointZoom(  8f, 0f));
            e.Graphics.DrawString("Versement Virement",           this.BigFont, this.blackBrush, this.PointZoom(108f, 0f));
            e.Graphics.DrawString("Versamento Girata",            this.BigFont, this.blackBrush, this.PointZoom(226f, 0f));
            e.Graphics.DrawString("Einzahlung für / Versement pour / Versamento per", this.LittleFont, this.orangeBrush, this.PointZoom(  8f, 10f));

            // posy is where the issuer address starts. The bank variant first prints two lines, a
            // caption or LigneEnFaveurDe, and the account line, which pushes the address from y 30
            // down to y 50.
            float posy;
            if (this.IsBanque)
            {
                e.Graphics.DrawString(this.Ligne1, this.BigFont, this.blackBrush, this.PointZoom(  8f, 16f));
                e.Graphics.DrawString(this.Ligne2, this.BigFont, this.blackBrush, this.PointZoom(  8f, 22f));
                string line = this.LigneEnFaveurDe;
                // An empty LigneEnFaveurDe shows the printed trilingual caption in the text color,
                // the way a blank field would appear.
                if (string.IsNullOrEmpty(line))
                {
                    e.Graphics.DrawString("Zugunsten von / En faveur de / A favore di", this.LittleFont, this.orangeBrush, this.PointZoom(8, 33));
                }
                else
                {
                    e.Graphics.DrawString(line, this.LittleFont, this.blackBrush, this.PointZoom(8, 33));
                }
                e.Graphics.DrawString(this.LigneCompteBanque, this.BigFont, this.blackBrush, this.PointZoom (8, 40));
                posy = 50;
            }
            else
            {
                posy = 30;
            }

            // Adresse fixe ou spécifique au BVR ?
            string lines = this.LignesEntreprise;
            // The form's default address is used when there are no specific lines or
            // IsAutreAdresse is false. Its CRLF breaks become '|' so both sources split the same
            // way.
            if (string.IsNullOrEmpty(lines) || !this.IsAutreAdresse)
            {
                lines = this.form.GetDefAdresse;
                lines = lines.Replace("\r\n", "|");
            }
            string[] array = lines.Split('|');
            // Each part is drawn 6 units below the previous one, so from posy 30 the fifth line
            // starts at y 54; nothing stops more lines from running further down.
            for (int i=0; i<array.Length; i++)
            {
                e.Graphics.DrawString(array[i], this.BigFont, this.blackBrush, this.PointZoom(8, posy));
                posy += 6;
            }

            e.Graphics.DrawString("Konto / Compte / Conto", this.LittleFont, this.orangeBrush, this.PointZoom(8, 86));
            // The account number is drawn in the larger NoFont, right of its caption.
            e.Graphics.DrawString(this.CCP, this.NoFont, this.blackBrush, this.PointZoom(54, 84));
            e.Graphics.DrawString("CHF", this.BigFont, this.blackBrush, this.PointZoom(8, 90));
            e.Graphics.DrawString("Einbezahlt von / Versé par / Versato da", this.LittleFont, this.orangeBrush, this.PointZoom(126, 86));

            e.Graphics.DrawString("609", this.CodeFont, this.blackBrush, this.PointZoom(21, 144));

            this.PaintCommunication(e);

            this.PaintCodage(e);

            // The border is drawn in raw pixels, not through PointZoom, so it stays on the control
            // edge even while the view is magnified.
            e.Graphics.DrawRectangle(this.grayPen, 0, 0, this.Bounds.Width-1, this.Bounds.Height-1);
        }

        /// <summary>
        /// The three hooks run at fixed points in PaintPreview. They are empty here, so a plain
        /// BVGeneric paints only the common layout.
        /// </summary>
        protected virtual void PaintReference(System.Windows.Forms.PaintEventArgs e)
        {
        }

        protected virtual void PaintCommunication(System.Windows.Forms.PaintEventArgs e)
        {
        }

        protected virtual void PaintCodage(System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Every font scales with FontZoom, so text grows with zoomFix and, while the magnifier is
        /// on, with zoom*1.2 as well; each access creates a new Font.
        /// </summary>
        protected Font BigFont
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 4.5f*this.FontZoom);
            }
        }

        protected Font LittleFont
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 3.0f*this.FontZoom);
            }
        }

        protected Font NoFont
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 6.0f*this.FontZoom);
            }
        }

        protected Font CodeFont
        {
            get
            {
                return new Font(FontFamily.GenericMonospace, 6.2f*this.FontZoom);
            }
        }

        /// <summary>
        /// These are the defaults for BVGeneric itself. They are read only once, in the
        /// constructor, so a later change in what they return does not affect a control that
        /// already exists.
        /// </summary>
        protected virtual Color BackgroundColor
        {
            get
            {
                return Color.White;
            }
        }

        protected virtual Color TextColor
        {
            get
            {
                return Color.Black;
            }
        }

        protected virtual Color TextLightColor
        {
            get
            {
                return Color.Gray;
            }
        }

        /// <summary>
        /// The content defaults are empty text, no bank block and no own address. With them,
        /// PaintPreview falls back to the form's default address.
        /// </summary>
        protected virtual string Ligne1
        {
            get
            {
                return "";
            }
        }

        protected virtual string Ligne2
        {
            get
            {
                return "";
            }
        }

        protected virtual string LigneEnFaveurDe
        {
            get
            {
                return "";
            }
        }

        protected virtual string LigneCompteBanque
        {
            get
            {
                return "";
            }
        }

        protected virtual string LignesEntreprise
        {
            get
            {
                return "";
            }
        }

        protected virtual string CCP
        {
            get
            {
                return "";
            }
        }

        protected virtual bool IsBanque
        {
            get
            {
                return false;
            }
        }

        protected virtual bool IsAutreAdresse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// pinkBrush holds BackgroundColor, orangeBrush and orangePen hold TextColor, and
        /// orangeLightPen holds TextLightColor, whatever those colors are in the subclass.
        /// </summary>
        protected SolidBrush pinkBrush;
        protected SolidBrush orangeBrush;
        protected SolidBrush blackBrush;
        protected SolidBrush whiteBrush;
        protected Pen       blackPen;
        protected Pen       grayPen;
        protected Pen       orangePen;
        protected Pen       orangeLightPen;
    }


    /// <summary>
    /// Preview d'un BV principal.
    /// </summary>
    sealed class BVPreview : BVGeneric
    {
        /// <summary>
        /// Left-pads text with spaces to length, so ("abc", 5) gives "  abc". Null or empty text
        /// gives "", and text already at or over length comes back unchanged, not cut.
        /// </summary>
        static string RightJustif(string text, int length)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            else
            {
                if (text.Length < length)
                {
                    text = new string(' ', length-text.Length)+text;
                }
                return text;
            }
        }

        /// <summary>
        /// BVPreview draws no reference box and no communication text; its coding comes only from
        /// the two stored lines.
        /// </summary>
        protected override void PaintReference(System.Windows.Forms.PaintEventArgs e)
        {
        }

        protected override void PaintCommunication(System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Both lines are right-aligned to 53 characters in the monospace CodeFont, so their ends
        /// line up at the same x, 16 units apart.
        /// </summary>
        protected override void PaintCodage(System.Windows.Forms.PaintEventArgs e)
        {
            string line = RightJustif(this.BV.Codage1, 53);
            e.Graphics.DrawString(line, this.CodeFont, this.blackBrush, this.PointZoom(12, 172));

            line = RightJustif(this.BV.Codage2, 53);
            e.Graphics.DrawString(line, this.CodeFont, this.blackBrush, this.PointZoom(12, 188));
        }

        protected override Color BackgroundColor
        {
            get
            {
                return Color.FromArgb(254, 233, 227);
            }
        }

        protected override Color TextColor
        {
            get
            {
                return Color.FromArgb(237, 26, 58);
            }
        }

        protected override Color TextLightColor
        {
            get
            {
                return Color.FromArgb(248, 180, 180);
            }
        }

        /// <summary>
        /// Every content property forwards to the settings and is read again on each paint, so
        /// edits show after the next Invalidate.
        /// </summary>
        protected override string Ligne1
        {
            get
            {
                return this.BV.Ligne1;
            }
        }

        protected override string Ligne2
        {
            get
            {
                return this.BV.Ligne2;
            }
        }

        protected override string LigneEnFaveurDe
        {
            get
            {
                return this.BV.LigneEnFaveurDe;
            }
        }

        protected override string LigneCompteBanque
        {
            get
            {
                return this.BV.LigneCompteBanque;
            }
        }

        protected override string LignesEntreprise
        {
            get
            {
                return this.BV.LignesEntreprise;
            }
        }

        protected override string CCP
        {
            get
            {
                return this.BV.Numéro;
            }
        }

        protected override bool IsBanque
        {
            get
            {
                return this.BV.IsBanque;
            }
        }

        protected override bool IsAutreAdresse
        {
            get
            {
                return this.BV.IsAutreAdresse;
            }
        }

        /// <summary>
        /// Reads through form on every access, so Form must be set before the control is painted.
        /// </summary>
        Quanotra.ShellPE.AppSettings.BvSettings BV
        {
            get
            {
                return this.form.Settings.BV;
            }
        }
    }


    /// <summary>
    /// Preview d'un BV supplémentaire ou BVR.
    /// </summary>
    sealed class BVRPreview : BVGeneric
    {
        /// <summary>
        /// Selects which entry GetBVR returns. The setter does not call Invalidate, so a new value
        /// shows only at the next repaint.
        /// </summary>
        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        /// <summary>
        /// The reference box spans x 126 to 292 and y 66 to 78. Its top corners rise to y 64,
        /// leaving a gap from x 160 to 260 where the caption sits.
        /// </summary>
        protected override void PaintReference(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(this.orangePen, this.RectangleZoom( 126, 66, 166, 12));
            e.Graphics.DrawLine(this.orangePen, this.PointZoom(126, 66), this.PointZoom(126, 64));
            e.Graphics.DrawLine(this.orangePen, this.PointZoom(126, 64), this.PointZoom(160, 64));
            e.Graphics.DrawLine(this.orangePen, this.PointZoom(292, 66), this.PointZoom(292, 64));
            e.Graphics.DrawLine(this.orangePen, this.PointZoom(292, 64), this.PointZoom(260, 64));

            e.Graphics.DrawString("Referenz-Nr. / N° de référence / N° di riferimento", this.LittleFont, this.orangeBrush, this.PointZoom(168, 61));
        }

        protected override void PaintCommunication(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawString("Keine Mitteilungen anbringen", this.LittleFont, this.orangeBrush, this.PointZoom(128, 24));
            e.Graphics.DrawString("Pas de communications",        this.LittleFont, this.orangeBrush, this.PointZoom(128, 32));
            e.Graphics.DrawString("Non aggiungete comunicazioni", this.LittleFont, this.orangeBrush, this.PointZoom(128, 40));
        }

        /// <summary>
        /// Builds the reference shown in the box and the coding line from the account number and
        /// the fixed reference, filling any missing characters with 'X'.
        /// </summary>
        protected override void PaintCodage(System.Windows.Forms.PaintEventArgs e)
        {
            string ccp = this.CCP;
            // Spaces are removed first. Null, empty, or all-space input ends up shown as nine 'X'.
            if (ccp == null)
            {
                ccp = "";
            }
            else
            {
                ccp = ccp.Replace(" ", "");
            }

            if (string.IsNullOrEmpty(ccp))
            {
                ccp = new string('X', 9);
            }
            else
            {
                // A number in three dash-separated parts is packed by left-padding the middle part
                // with zeros to six characters, so "01-2345-6" becomes "01"+"00"+"2345"+"6" =
                // "010023456". A middle part longer than six is kept whole, and any other number
                // of parts leaves the string as it is, dashes included.
                string[] array = ccp.Split('-');
                if (array.Length == 3)
                {
                    ccp = array[0] + new string('0', 6-Math.Min(6, array[1].Length)) + array[1] + array[2];
                }
            }

            string refe = this.BVR.Fixe;
            // The reference is padded with 'X' to at least 27 characters, so "123" gets 24 'X'. A
            // longer reference is kept whole, and the Substring calls below always have 27
            // characters to read.
            if (string.IsNullOrEmpty(refe))
            {
                refe = new string('X', 27);
            }
            else
            {
                refe = refe + new string('X', Math.Max(0, 27-refe.Length));
            }

            string zero = "01"+new string('X', 11);

            // Shows the first 27 characters in groups of 2+5+5+5+5+5 separated by spaces; any
            // characters past 27 appear only in the coding line.
            string reference = refe.Substring(0, 2)+" "+refe.Substring(2, 5)+" "+refe.Substring(7, 5)+" "+refe.Substring(12, 5)+" "+refe.Substring(17, 5)+" "+refe.Substring(22, 5);
            e.Graphics.DrawString(reference, this.BigFont, this.blackBrush, this.PointZoom(136, 68));

            // The coding line is the prefix, '>', the full reference, '+', a space and the packed
            // account number, in the monospace font at y 172.
            string code = string.Format("{0}>{1}+ {2}", zero, refe, ccp);
            e.Graphics.DrawString(code, this.CodeFont, this.blackBrush, this.PointZoom(12, 172));
        }

        protected override Color BackgroundColor
        {
            get
            {
                return Color.FromArgb(254, 244, 234);
            }
        }

        protected override Color TextColor
        {
            get
            {
                return Color.FromArgb(238, 127, 1);
            }
        }

        protected override Color TextLightColor
        {
            get
            {
                return Color.FromArgb(248, 206, 180);
            }
        }

        protected override string Ligne1
        {
            get
            {
                return this.BVR.Ligne1;
            }
        }

        protected override string Ligne2
        {
            get
            {
                return this.BVR.Ligne2;
            }
        }

        protected override string LigneEnFaveurDe
        {
            get
            {
                return this.BVR.LigneEnFaveurDe;
            }
        }

        protected override string LigneCompteBanque
        {
            get
            {
                return this.BVR.LigneCompteBanque;
            }
        }

        protected override string LignesEntreprise
        {
            get
            {
                return this.BVR.LignesEntreprise;
            }
        }

        protected override string CCP
        {
            get
            {
                return this.BVR.Numéro;
            }
        }

        protected override bool IsBanque
        {
            get
            {
                return this.BVR.IsBanque;
            }
        }

        protected override bool IsAutreAdresse
        {
            get
            {
                return this.BVR.IsAutreAdresse;
            }
        }

        /// <summary>
        /// Fetches the entry for index from the form settings on every access, so Index and Form
        /// must be set before painting.
        /// </summary>
        Quanotra.ShellPE.AppSettings.BvrSettings BVR
        {
            get
            {
                return this.form.Settings.GetBVR(this.index);
            }
        }

        private int index;
    }



    /// <summary>
    /// Preview d'une page A4.
    /// </summary>
    class PageA4 : Preview
    {
        /// <summary>
        /// Fits the 178-unit-wide page to StandardSize: 278/178 is about 1.562, which gives roughly
        /// 178 by 252 logical units at scale 1 (393/1.562 rounded).
        /// </summary>
        public PageA4()
        {
            this.zoomFix = PageA4.StandardSize.Width/178.0f;  // 1.0 = 178*281

            this.whiteBrush = new SolidBrush(System.Drawing.Color.White);
            this.blackBrush = new SolidBrush(System.Drawing.Color.Black);
            this.grayBrush  = new SolidBrush(System.Drawing.Color.LightGray);
            this.pinkBrush  = new SolidBrush(System.Drawing.Color.FromArgb(254, 244, 234));

            // The dashed light pen draws the margin rectangle, the line under the logo, the margin
            // leader line and the top edge of the BVR band.
            this.grayPen      = new Pen(new SolidBrush(System.Drawing.Color.Gray));
            this.lightGrayPen = new Pen(new SolidBrush(System.Drawing.Color.LightGray));
            this.lightGrayPen.DashStyle = DashStyle.Dash;

            this.formatCenter = new System.Drawing.StringFormat();
            this.formatCenter.Alignment = StringAlignment.Center;

            this.formatRight = new System.Drawing.StringFormat();
            this.formatRight.Alignment = StringAlignment.Far;
        }
        
        /// <summary>
        /// Loads the logo again before invalidating. PaintPreview only draws the image already
        /// stored in the image field and never loads it, so a page on which this method was never
        /// called shows no logo.
        /// </summary>
        public void InvalidateLogo()
        {
            // Force le préchargement du logo.
            this.LoadImage();

            this.Invalidate();
        }

        public static Size StandardSize
        {
            get
            {
                return new Size(278, 393);  // 210/297
            }
        }


        /// <summary>
        /// Paint order: white page, logo, header, address and contact block, the BVR band, then the
        /// margin rectangle, the annotations and the border on top.
        /// </summary>
        protected override void PaintPreview(PaintEventArgs e)
        {
            Rectangle rect = this.DrawingRectangle;
            // Converts the margin in millimetres to logical units with integer division, against a
            // 210 mm wide page. A 20 mm margin gives 20*178/210 = 16.
            int dx = LogoForm.PageMmMargin*rect.Width/210;

            e.Graphics.FillRectangle(this.whiteBrush, this.RectangleZoom(0, 0, rect.Width, rect.Height));

            // The logo spans the width between the margins and keeps its aspect ratio using
            // integer math. With dx 16, w = 178-32 = 146, and a 400 by 100 image gives h =
            // 146*100/400 = 36. A dashed line is drawn under it.
            if (this.image != null)
            {
                int w = rect.Width-dx*2;
                int h = w*this.image.Height/this.image.Width;

                e.Graphics.DrawImage(this.image, this.RectangleZoom(dx, dx, w, h));
                e.Graphics.DrawLine(this.lightGrayPen, this.PointZoom(dx, dx+h), this.PointZoom(rect.Width-dx-1, dx+h));
            }

            // line is the index of the first address line to print. When the header is drawn, the
            // first address line is skipped.
            int line = 0;
            if (this.form.Settings.Entreprise.EntêteVisible == Quanotra.ShellPE.AppSettings.HeaderDisplayMode.Visible)
            {
                e.Graphics.DrawString(this.form.Settings.Entreprise.Nom,          this.Header1Font, this.blackBrush, this.PointZoom(dx+4, dx+1));
                e.Graphics.DrawString(this.form.Settings.Entreprise.EntêteGauche, this.Header2Font, this.blackBrush, this.PointZoom(dx+4, dx+10));
                e.Graphics.DrawString(this.form.Settings.Entreprise.EntêteDroite, this.Header2Font, this.blackBrush, this.PointZoom(rect.Width-dx-4, dx+10), this.formatRight);
                line = 1;
            }

            // Address lines start 20 units below the margin and are 4 units apart. Then six
            // contact fields are joined with '|' and split again, so each gets its own row 3 units
            // apart. An empty field still takes a row, and a '|' inside a field splits it further.
            if (this.form.Settings.Entreprise.EntrepriseVisible == Quanotra.ShellPE.AppSettings.HeaderDisplayMode.Visible)
            {
                string str = this.form.GetDefAdresse;
                str = str.Replace("\r\n", "|");
                string[] array = str.Split('|');
                float posy = dx+20;
                for (int i=line; i<array.Length; i++)
                {
                    e.Graphics.DrawString(array[i], this.Entreprise1Font, this.blackBrush, this.PointZoom(dx+4, posy));
                    posy += 4;
                }

                str = this.form.Settings.Entreprise.Tél;
                str = str + "|" + this.form.Settings.Entreprise.Fax;
                str = str + "|" + this.form.Settings.Entreprise.Email;
                str = str + "|" + this.form.Settings.Entreprise.Web;
                str = str + "|" + this.form.Settings.Entreprise.CompteJaune;
                str = str + "|" + this.form.Settings.TVA.Numéro;
                array = str.Split('|');
                posy += 2;
                for (int i=0; i<array.Length; i++)
                {
                    e.Graphics.DrawString(array[i], this.Entreprise2Font, this.blackBrush, this.PointZoom(dx+4, posy));
                    posy += 3;
                }
            }

            // The band is painted after the texts, so any text that reaches below y 160 is covered
            // by its fill.
            this.PaintBVR(e);

            // Grand rectangle de marge.
            e.Graphics.DrawRectangle(this.lightGrayPen, this.RectangleZoom(dx, dx,  rect.Width-dx*2-1, rect.Height-dx*2-1));

            // Leader lines run from the margin edge and from the page edge to the two resource
            // labels; they are drawn over everything except the border.
            e.Graphics.DrawLine(this.lightGrayPen, this.PointZoom(dx, dx+100), this.PointZoom(40f, 140f));  
            e.Graphics.DrawString(PageA4Resources.Marges, this.SampleFont, this.grayBrush, this.PointZoom(42f, 136f));

            e.Graphics.DrawLine(this.grayPen, this.PointZoom(0, 90), this.PointZoom(40, 130));  
            e.Graphics.DrawString(PageA4Resources.PageA4, this.SampleFont, this.grayBrush, this.PointZoom(42f, 126f));

            e.Graphics.DrawRectangle(this.grayPen, 0, 0, this.Bounds.Width-1, this.Bounds.Height-1);
        }

        /// <summary>
        /// Fills the area below y 160 with a fixed light color and marks its top with a dashed
        /// line. The caption is centered at y 199, which is why a PointF anchor with formatCenter
        /// is used.
        /// </summary>
        void PaintBVR(PaintEventArgs e)
        {
            Rectangle rect = this.DrawingRectangle;

            e.Graphics.FillRectangle(this.pinkBrush, this.RectangleZoom(0, 160, rect.Width, rect.Height-160));
            e.Graphics.DrawLine(this.lightGrayPen, this.PointZoom(0, 160), this.PointZoom(rect.Width, 160));
            e.Graphics.DrawString(PageA4Resources.BVR, this.SampleFont, this.grayBrush, this.PointFZoom(rect.Width/2, 199), this.formatCenter);
        }

        void LoadImage()
        {
            // Whatever Misc.ImageFromFile returns, null included, replaces the stored image; a
            // null image makes PaintPreview skip the logo and its underline.
            this.image = Misc.ImageFromFile(this.form.LogoInternalFilename);
        }


        /// <summary>
        /// Page fonts scale with FontZoom in the same way as the slip fonts, and each access
        /// creates a new Font.
        /// </summary>
        protected Font Header1Font
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 5.5f*this.FontZoom, FontStyle.Bold);
            }
        }

        protected Font Header2Font
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 3.5f*this.FontZoom, FontStyle.Italic);
            }
        }

        protected Font Entreprise1Font
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 3.0f*this.FontZoom);
            }
        }

        protected Font Entreprise2Font
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 2.0f*this.FontZoom);
            }
        }

        protected Font SampleFont
        {
            get
            {
                return new Font(FontFamily.GenericSansSerif, 7.0f*this.FontZoom);
            }
        }


        SolidBrush whiteBrush;
        SolidBrush blackBrush;
        SolidBrush grayBrush;
        SolidBrush pinkBrush;

        Pen       grayPen;
        Pen       lightGrayPen;

        Image     image;

        StringFormat formatCenter;
        StringFormat formatRight;
    }


    /// <summary>
    /// The base control stores the scale and magnifier state and converts logical coordinates to
    /// pixels. Subclasses set zoomFix in their constructor and override PaintPreview.
    /// </summary>
    class Preview : System.Windows.Forms.Control
    {
        /// <summary>
        /// The magnifier starts off with zoom 2. startTick records the creation time so that
        /// MagnifierOpen can ignore the first half second, and double buffering keeps the frequent
        /// repaints from flickering.
        /// </summary>
        public Preview()
        {
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;

            this.scaleFactor = new SizeF(1.0f, 1.0f);
            this.isMouseInside = false;
            this.zoom = 2.0f;
            this.origin = new Point(0, 0);
            this.startTick = System.DateTime.Now.Ticks;
        }

        public SettingsFormV11 Form
        {
            get
            {
                return this.form;
            }
            set
            {
                this.form = value;
            }
        }

        /// <summary>
        /// Bounds are divided by this factor to get logical space, and PointZoom multiplies by it
        /// again; 1,1 leaves sizes unchanged.
        /// </summary>
        public SizeF ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
            set
            {
                this.scaleFactor = value;
            }
        }

        //	La souris entre dans le widget.
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MagnifierOpen();
        }

        //	La souris quitte le widget.
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MagnifierClose();
        }

        //	Lorsque la souris est enfoncée.
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            //	Le bouton de la souris est enfoncé.
            base.OnMouseDown(e);

            // A press calls MagnifierOpen again, which still applies the half-second rule. It then
            // raises zoom from 2 to 3 until OnMouseUp puts it back.
            if (!this.isMouseInside)
            {
                this.MagnifierOpen();
            }
            this.zoom = 3.0f;
            this.Invalidate();
        }

        //	Lorsque la souris est relâchée.
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            //	Le bouton de la souris est relâché.
            base.OnMouseUp(e);
            this.zoom = 2.0f;
            this.Invalidate();
        }

        //	Lorsque la souris est déplacée, avec ou sans bouton enfoncé.
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            //	La souris est déplacée.
            base.OnMouseMove(e);
            // Every move recomputes origin, and a change repaints the view around the new point.
            this.MagnifierMove(e.Location);
        }

        //	Dessine le widget.
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            this.PaintPreview(e);
        }

        protected void MagnifierOpen()
        {
            //	Démarre la surveillance de la souris à l'intérieur du widget.
            long time = System.DateTime.Now.Ticks-this.startTick;
            // Ticks are 100 ns each, so 5,000,000 is half a second after construction. Hovering
            // earlier leaves the magnifier off until the mouse enters again or a button is
            // pressed.
            if (time > 5000000L)
            {
                this.isMouseInside = true;
                this.Invalidate();
            }
        }

        protected void MagnifierMove(Point pos)
        {
            //	La souris est déplacée.
            Rectangle rect = this.DetectionRectangle;
            // Maps the mouse so that the middle 60% of the control covers the whole range: x =
            // (pos.X - 0.2W)/0.6, clamped to 0..W. With W 300, pos.X 60 gives 0, 150 gives 150,
            // and 240 or more gives 300, so the edges can be reached without leaving the control.
            float x = (pos.X-rect.Width*0.2f)/(1.0f-0.2f*2.0f);
            x = Math.Max(x, 0.0f);
            x = Math.Min(x, rect.Width);

            float y = (pos.Y-rect.Height*0.2f)/(1.0f-0.2f*2.0f);
            y = Math.Max(y, 0.0f);
            y = Math.Min(y, rect.Height);

            pos = new Point((int) x, (int) y);

            // Repaints only when the integer origin actually changes.
            if (this.origin != pos)
            {
                this.origin = pos;
                this.Invalidate();
            }
        }

        protected void MagnifierClose()
        {
            //	Termine la surveillance de la souris à l'intérieur du widget.
            this.isMouseInside = false;
            this.Invalidate();
        }

        protected virtual void PaintPreview(System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Bounds divided by scaleFactor; only its size is used, as the range for MagnifierMove.
        /// </summary>
        protected Rectangle DetectionRectangle
        {
            get
            {
                return new System.Drawing.Rectangle((int) System.Math.Round(this.Bounds.Left/this.scaleFactor.Width), (int) System.Math.Round(this.Bounds.Top/this.scaleFactor.Height), (int) System.Math.Round(this.Bounds.Width/this.scaleFactor.Width), (int) System.Math.Round(this.Bounds.Height/this.scaleFactor.Height));
            }
           
        }

        /// <summary>
        /// Also divides by zoomFix, which gives the logical layout size the subclasses draw in; the
        /// shown code uses only Width and Height.
        /// </summary>
        protected Rectangle DrawingRectangle
        {
            get
            {
                return new System.Drawing.Rectangle((int) System.Math.Round(this.Bounds.Left/this.scaleFactor.Width/this.zoomFix), (int) System.Math.Round(this.Bounds.Top/this.scaleFactor.Height/this.zoomFix), (int) System.Math.Round(this.Bounds.Width/this.scaleFactor.Width/this.zoomFix), (int) System.Math.Round(this.Bounds.Height/this.scaleFactor.Height/this.zoomFix));
            }
           
        }

        /// <summary>
        /// Both corners go through PointZoom and the size is their difference, so rectangles that
        /// share an edge in logical units also share it in pixels, magnified or not.
        /// </summary>
        protected Rectangle RectangleZoom(float x, float y, float dx, float dy)
        {
            Point topLeft = this.PointZoom(x, y);
            Point bottomRight = this.PointZoom(x+dx, y+dy);
            return new Rectangle(topLeft.X, topLeft.Y, bottomRight.X-topLeft.X, bottomRight.Y-topLeft.Y);
        }

        protected PointF PointFZoom(float x, float y)
        {
            Point pt = this.PointZoom(x, y);
            return new PointF(pt.X, pt.Y);
        }

        /// <summary>
        /// Scales by zoomFix. While magnified, it applies x*Zoom - origin.X*(Zoom-1), which equals
        /// origin + (x - origin)*Zoom, a blow-up around origin. Example with zoomFix 1.303, zoom 2
        /// and scale 1: Zoom is 2.606, so x 100 becomes 130.3, and with origin 150 that gives
        /// 130.3*2.606 - 150*1.606, about 99 pixels.
        /// </summary>
        protected Point PointZoom(float x, float y)
        {
            x *= this.zoomFix;
            y *= this.zoomFix;

            if (this.isMouseInside)
            {
                x = (x)*this.Zoom - this.origin.X*(this.Zoom-1.0f);
                y = (y)*this.Zoom - this.origin.Y*(this.Zoom-1.0f);
            }

            return new System.Drawing.Point((int) System.Math.Round(x * this.scaleFactor.Width), (int) System.Math.Round(y * this.scaleFactor.Height));
        }

        /// <summary>
        /// zoomFix, multiplied by zoom*1.2 while magnified, so BVGeneric gets 1.303*2*1.2, about
        /// 3.13. Unlike Zoom, this leaves out scaleFactor.
        /// </summary>
        protected float FontZoom
        {
            get 
            {
                float z = this.zoomFix;
                if (this.isMouseInside)
                {
                    z *= this.zoom*1.2f;
                }
                return z;
            }
        }

        /// <summary>
        /// zoomFix, multiplied by zoom while magnified and then by scaleFactor.Width. With zoomFix
        /// 1.303, zoom 3 during a press and scale 1, it is 3.909.
        /// </summary>
        protected float Zoom
        {
            get 
            {
                float z = this.zoomFix;
                if (this.isMouseInside)
                {
                    z *= this.zoom;
                }
                return z*this.scaleFactor.Width;
            }
        }
        

        /// <summary>
        /// zoom is the magnifier factor (2 normally, 3 while pressed), zoomFix the subclass's
        /// logical-to-pixel ratio, origin the magnifier center from MagnifierMove, and
        /// isMouseInside whether the magnifier applies.
        /// </summary>
        protected SizeF       scaleFactor;
        protected SettingsFormV11 form;
        protected bool        isMouseInside;
        protected float       zoom;
        protected float       zoomFix;
        protected Point       origin;
        protected long        startTick;
    }
}
