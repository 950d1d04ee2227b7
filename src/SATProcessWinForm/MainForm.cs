/*
 * Builds the main window: a vertical tool strip on the left with one button per top-level screen,
 * and each click opens a fresh instance of that screen's form. AddScreen pairs a caption with a
 * factory, and the order of its calls is the button order, top to bottom.
 */
using System;
using System.Windows.Forms;

namespace SATProcessWinForm
{
    /// <summary>
    /// Ventana principal: una entrada por pantalla de primer nivel; cada una abre su formulario.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// VerticalStackWithOverflow stacks buttons top to bottom and moves those that don't fit
        /// into the overflow menu.
        /// </summary>
        private readonly ToolStrip screensToolStrip = new ToolStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow };

        public MainForm()
        {
            Text = "SATProcess";
            Width = 900;
            Height = 600;
            Controls.Add(screensToolStrip);

            AddScreen("Historico de Solicitudes", () => new Forms.SATWSProcess.xSPR780010());
            AddScreen("Configuración de Volumen de Facturación", () => new Forms.Volumenes.xSPC900010());
            AddScreen("Solicitud de descarga", () => new Forms.DownloadCenter.xSPP120010());
            AddScreen("Metadatos Históricos", () => new Forms.DownloadCenter.xSPP180010());
            AddScreen("Monitor de descargas", () => new Forms.DownloadCenter.xSPP130010());
            AddScreen("Análisis de históricos", () => new Forms.Historics.xSPP110010());
            AddScreen("Incidencias", () => new Forms.Historics.xSPP900010());
            AddScreen("Visor de documentos", () => new Forms.Blobs.xSPP190010());
            AddScreen("Solicitudes de descargas", () => new Forms.SATWSProcess.xANC710010());
            AddScreen("Calendario", () => new Forms.xSPR100010());
            AddScreen("Asistente de configuración del servicio", () => new Forms.Asistente.xSPC500012());
            AddScreen("Cuadre diario", () => new Forms.SATWSProcess.xANC520010());
            AddScreen("Cuadres Globales", () => new Forms.CuadresGlobales.xANR200011());
            AddScreen("Cuadres Globales (Versión Ligera)", () => new Forms.CuadresGlobales.xANR200012());
        }

        /// <summary>
        /// Takes a factory rather than a form, so every click builds a new instance and several
        /// copies of one screen can be open at once. The caption also serves as the button's Name.
        /// </summary>
        private void AddScreen(string caption, Func<Form> createForm)
        {
            ToolStripButton button = new ToolStripButton(caption) { Name = caption, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            button.Click += (sender, e) =>
            {
                try
                {
                    // Construction happens inside the try, so an exception in a form's constructor
                    // is shown as a warning instead of escaping the click handler.
                    Form form = createForm();
                    // Owner makes the screen an owned window of the main form, so it stays above
                    // it and is minimized and closed with it. Show keeps it modeless.
                    form.Owner = this;
                    form.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };
            screensToolStrip.Items.Add(button);
        }
    }
}
