/*
 * Serves flag images by key from one shared image list loaded from the component's resources.
 * GetImage tries the key itself, then the name it maps to in the Alias dictionary, and returns
 * null when neither is in the list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace ControlLibrary
{
    [ToolboxItem(false)]
    public class ImageListWrapper : Component
    {
        #region Constructor
        /// <summary>
        /// Private, so the static instance is the only one; the m_Alias initializer has already
        /// run, so InitAlias can fill it.
        /// </summary>
        private ImageListWrapper()
        {
            this.InitializeComponent();
            InitAlias();
        }
        #endregion
        #region Singleton Members
        private static readonly ImageListWrapper instance = new ImageListWrapper();
        /// <summary>
        /// Singleton Instance of the class
        /// </summary>
        public static ImageListWrapper Instance
        {
            get { return instance; }
        }
        /// <summary>
        /// Gets the ImageList member. 
        /// </summary>
        public ImageList ImageListFlags
        {
            get { return imageListFlags; }
        }

        #endregion

        #region Alias Member
        private void InitAlias()
        {
            // Maps keys with no image of their own to the image keyed Default; Dictionary.Add
            // throws on a repeated key.
            m_Alias.Add(@"Server" , @"Default") ;
            m_Alias.Add(@"TestClient", @"Default") ;
        }
        private Dictionary<string, string> m_Alias = new Dictionary<string, string>();
        /// <summary>
        /// Gets the Dictionary 
        /// </summary>
        public Dictionary<string, string> Alias
        {
            get { return m_Alias; }
        }

        public string GetAlias(string i_Key)
        {
            string retValue;
            // A key with no alias yields an empty string, which GetImage treats as no alias.
            if (!m_Alias.TryGetValue(i_Key, out retValue))
            {
                retValue = string.Empty;
            }

            return retValue;
        }

        public Image GetImage(string i_Key)
        {
            Image retValue = null;

            if (imageListFlags.Images.ContainsKey(i_Key))
            {
                retValue = imageListFlags.Images[i_Key];
            }
            else
            {
                // e.g. "Server" is not an image key, so its alias "Default" is looked up and the
                // image at index 0 returned.
                string actualKey = GetAlias(i_Key);
                if (actualKey != string.Empty)
                {
                    if (imageListFlags.Images.ContainsKey(actualKey))
                    {
                        retValue = imageListFlags.Images[actualKey];
                    }
                }
            }

            return retValue;
        }
        #endregion

        #region ImageList Member
        /// <summary>
        /// SetKeyName names the images by their position in the loaded stream; these names are what
        /// ContainsKey and the indexer in GetImage match.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageListWrapper));
            this.imageListFlags = new System.Windows.Forms.ImageList(this.components);

            this.imageListFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFlags.ImageStream")));
            this.imageListFlags.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFlags.Images.SetKeyName(0, "Default");
            this.imageListFlags.Images.SetKeyName(1, "ad");
            this.imageListFlags.Images.SetKeyName(2, "ae");
            this.imageListFlags.Images.SetKeyName(3, "af");
            this.imageListFlags.Images.SetKeyName(4, "ag");
            this.imageListFlags.Images.SetKeyName(5, "al");
            this.imageListFlags.Images.SetKeyName(6, "am");
            this.imageListFlags.Images.SetKeyName(7, "ao");
            this.imageListFlags.Images.SetKeyName(8, "ar");
            this.imageListFlags.Images.SetKeyName(9, "as");
            this.imageListFlags.Images.SetKeyName(10, "au");
            this.imageListFlags.Images.SetKeyName(11, "ax");
            this.imageListFlags.Images.SetKeyName(12, "bd");
            this.imageListFlags.Images.SetKeyName(13, "be");
            this.imageListFlags.Images.SetKeyName(14, "bf");
            this.imageListFlags.Images.SetKeyName(15, "bb");
            this.imageListFlags.Images.SetKeyName(16, "bg");
            this.imageListFlags.Images.SetKeyName(17, "bh");
            this.imageListFlags.Images.SetKeyName(18, "bi");
            this.imageListFlags.Images.SetKeyName(19, "az");
            this.imageListFlags.Images.SetKeyName(20, "ba");
        }
        #endregion
        #region Protected Members
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Private Members
        private IContainer components;
        private ImageList imageListFlags;
      #endregion   
    }
}
