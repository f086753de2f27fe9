using System;
using System.Windows.Forms;

namespace OmaSQL
{
    /// <summary>
    /// RichTextBox whose painting can be stopped for a while by setting _Paint to false.
    /// </summary>
    public class OmaRichTextBox : RichTextBox
    {
        #region Esittelyt
        private const short WM_PAINT = 0x0F;
        /// <summary>
        /// Static, so it stops or allows painting for every instance at once.
        /// </summary>
        public static bool _Paint = true;
        #endregion

        #region Tapahtumankäsittelijät
        /// <summary>
        /// Kun syntaksin väritys on käynnissä, komponenttia ei piirretä,
        /// jotta väritys ei aiheuta näkyvää välkkymistä.
        /// Kun _Paint on false, WM_PAINT-viestit ohitetaan.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                if (_Paint)
                    base.WndProc(ref m);
                else
                    m.Result = System.IntPtr.Zero;

                // The message is handled here in both cases, so the base class sees WM_PAINT only
                // when painting is allowed.
                return;
            }
            base.WndProc(ref m);
        }
        #endregion
    }
}
