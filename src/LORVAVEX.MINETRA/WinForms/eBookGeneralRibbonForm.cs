/*
 * Base XtraForm for the screens. The constructor builds a ribbon, a work panel docked to fill, and
 * a status strip, and pairs two ribbon static items with two labels in that strip.
 * SetProgramMessage writes the same text to both the ribbon item and its strip label. The form
 * name is copied to the strip only once, when the form is first shown, from the caption of
 * FormNameBarStaticItem.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms
{
    /// <summary>
    /// Formulario base de las pantallas: la cinta de opciones arriba (RibbonControl), el panel de trabajo (ClientPanel)
    /// y la barra de estado con el nombre del formulario y el mensaje del programa.
    /// </summary>
    public class eBookGeneralRibbonForm : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel formNameLabel = new ToolStripStatusLabel();
        /// <summary>
        /// Spring makes this label take the strip's free width, so the message sits right-aligned
        /// at the far end, after the form name.
        /// </summary>
        private readonly ToolStripStatusLabel programMessageLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleRight };

        #endregion

        #region Constructors

        public eBookGeneralRibbonForm()
        {
            RibbonControl = new RibbonControl();
            FormNameBarStaticItem = new BarStaticItem();
            ProgramMessageBarStaticItem = new BarStaticItem();
            GeneralSmallImageCollection = new ImageCollection();
            RepositoryItemProgressBar1 = new RepositoryItemProgressBar();
            // Docked Fill, so it takes whatever space the ribbon and the status strip leave.
            ClientPanel = new eBookClientPanel { Dock = DockStyle.Fill };
            IconOptions = new eBookIconOptions(this);

            RibbonControl.Items.AddRange(new BarItem[] { FormNameBarStaticItem, ProgramMessageBarStaticItem });
            statusStrip.Items.AddRange(new ToolStripItem[] { formNameLabel, programMessageLabel });

            // The order matters for docking. WinForms docks controls from the last added back to
            // the first, so the strip and the ribbon claim their edges before the Fill panel takes
            // the rest.
            Controls.Add(ClientPanel);
            Controls.Add(RibbonControl);
            Controls.Add(statusStrip);
        }

        #endregion

        #region Properties

        public RibbonControl RibbonControl { get; }
        public Panel ClientPanel { get; }
        public BarStaticItem FormNameBarStaticItem { get; }
        public BarStaticItem ProgramMessageBarStaticItem { get; }
        public ImageCollection GeneralSmallImageCollection { get; }
        public RepositoryItemProgressBar RepositoryItemProgressBar1 { get; }
        public eBookIconOptions IconOptions { get; }

        /// <summary>Los manejadores de eventos de los controles sólo actúan mientras es verdadero.</summary>
        public bool bEnableEvents { get; set; } = true;

        /// <summary>Verdadero hasta la primera activación del formulario.</summary>
        public bool bStart { get; set; } = true;

        public string DescripcionFormulario { get; set; }
        public DateTime FechaCreacionFormulario { get; set; }
        public DateTime FechaModificacionFormulario { get; set; }
        public string ProgramadorAutor { get; set; }
        public string ProgramadorUltimaModificación { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps the ribbon item and the status-strip label in step, so both always show the same
        /// message.
        /// </summary>
        public void SetProgramMessage(string message)
        {
            ProgramMessageBarStaticItem.Caption = message;
            programMessageLabel.Text = message;
        }

        protected override void OnShown(EventArgs e)
        {
            // Read here rather than in the constructor, so a caption set after construction
            // reaches the strip. Caption changes after the first showing are not copied.
            formNameLabel.Text = FormNameBarStaticItem.Caption;
            base.OnShown(e);
        }

        #endregion

        #region Nested types

        /// <summary>Panel de trabajo; los diseñadores lo inicializan como componente (ISupportInitialize).</summary>
        private class eBookClientPanel : Panel, ISupportInitialize
        {
            /// <summary>
            /// Both calls do nothing. They only let the panel be handled as an ISupportInitialize
            /// component.
            /// </summary>
            public void BeginInit() { }
            public void EndInit() { }
        }

        public class eBookIconOptions
        {
            private readonly Form form;

            public eBookIconOptions(Form form)
            {
                this.form = form;
            }

            public Icon Icon
            {
                get { return form.Icon; }
                // A null assignment is ignored, so the form keeps its current icon.
                set { if (value != null) form.Icon = value; }
            }
        }

        #endregion
    }
}
