/*
 * Shows a user's icon, name, activity text and a ready badge, with setters that write straight
 * into the child controls. The badge image depends on both the ready flag and the language in the
 * preferences object passed to the constructor. RowReady can therefore be set only after
 * construction, and only with a non-null preferences object.
 */
using BelveLia.Common.Enums;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class UserRow : UserControl
    {
        #region Attributs
        /// <summary>
        /// Read on each RowReady assignment; only the constructor sets it.
        /// </summary>
        private Common.AppPreferences _prefs = null;
        #endregion

        #region Propriétés
        public Color RowColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }
        /// <summary>
        /// Starts as White, the designer colour of both labels, so the getter matches them before
        /// any assignment.
        /// </summary>
        private Color _color = Color.White;
        public Color TextColor
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                lblUsername.ForeColor = _color;
                lblActivity.ForeColor = _color;
            }
        }
        public Image RowImage
        {
            get
            {
                return pctAccountIcon.BackgroundImage;
            }
            set
            {
                pctAccountIcon.BackgroundImage = value;
            }
        }
        public string RowUsername
        {
            get
            {
                return lblUsername.Text;
            }
            set
            {
                lblUsername.Text = value;
            }
        }
        public string RowActivity
        {
            get
            {
                return lblActivity.Text;
            }
            set
            {
                lblActivity.Text = value;
            }
        }
        private bool _ready = false;
        public bool RowReady
        {
            get
            {
                return _ready;
            }
            set
            {
                // Français and Española each pick their own image, and every other language falls
                // back to the English one; for example, Española with true shows ready_true_es.
                if (value)
                {
                    if (_prefs.Language == LanguageEnum.Français) pctReady.BackgroundImage = Properties.Resources.ready_true_fr;
                    else if (_prefs.Language == LanguageEnum.Española) pctReady.BackgroundImage = Properties.Resources.ready_true_es;
                    else pctReady.BackgroundImage = Properties.Resources.ready_true_en;
                }
                else
                {
                    if (_prefs.Language == LanguageEnum.Français) pctReady.BackgroundImage = Properties.Resources.ready_false_fr;
                    else if (_prefs.Language == LanguageEnum.Española) pctReady.BackgroundImage = Properties.Resources.ready_false_es;
                    else pctReady.BackgroundImage = Properties.Resources.ready_false_en;
                }
                // The image is chosen at assignment time, so after a language change the badge
                // updates only when RowReady is set again.
                _ready = value;
            }
        }
        #endregion

        #region Constructeur
        public UserRow(Common.AppPreferences prefs)
        {
            InitializeComponent();
            _prefs = prefs;
        }
        #endregion
    }
}
