/*
 * Holds what is known about one demo: the control type, a display name, an image and a notes
 * resource path, plus a slot for a control instance. The constructor sets the type, name and image
 * once, and they stay read-only afterwards; the notes path and the control slot can be changed
 * later through their setters.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Grid.Samples.SimpleDemos
{
    public class DemoInfo
    {
        /// <summary>
        /// Stores each argument as given, with no null checks and no check that the type derives
        /// from UserControl.
        /// </summary>
        public DemoInfo(Type _UserControlType, string _Name, System.Drawing.Image _Image, string _NotesPageResourcePath)
        {
            this._UserControlType = _UserControlType;
            this._Name = _Name;
            this._Image = _Image;
            this._NotesPageResourcePath = _NotesPageResourcePath;
        }

        Type _UserControlType;
        public Type UserControlType
        {
            get
            {
                return _UserControlType;
            }
        }

        string _Name;
        public string Name
        {
            get
            {
                return _Name;
            }
        }

        System.Drawing.Image _Image;
        public System.Drawing.Image Image
        {
            get
            {
                return _Image;
            }
        }

        string _NotesPageResourcePath;
        public string NotesPageResourcePath
        {
            get
            {
                return _NotesPageResourcePath;
            }
            set
            {
                _NotesPageResourcePath = value;
            }
        }

        /// <summary>
        /// Starts out null; nothing in this class creates the control, so it stays empty until a
        /// caller assigns one.
        /// </summary>
        UserControl _DemoUserControlCache;
        public UserControl DemoUserControlCache
        {
            get
            {
                return _DemoUserControlCache;
            }
            set
            {
                _DemoUserControlCache = value;
            }
        }

    }
}
