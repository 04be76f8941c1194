/*
 * Describes one demo. Its control type, name and image are fixed when it is built. The notes
 * resource path and a cached control instance can be changed later.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui.Grid;
using Elegant.Ui;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	public class DemoInfo
	{
		private readonly Type _UserControlType;
		private readonly String _Name;
		private readonly System.Drawing.Image _Image;
		private String _NotesPageResourcePath;
		/// <summary>
		/// Stays null until a caller assigns it. It lets one built control be kept with its demo
		/// and used again.
		/// </summary>
		private UserControl _DemoUserControlCache;

		public DemoInfo(Type _UserControlType, String _Name, System.Drawing.Image _Image, String _NotesPageResourcePath)
		{
			this._UserControlType = _UserControlType;
			this._Name = _Name;
			this._Image = _Image;
			this._NotesPageResourcePath = _NotesPageResourcePath;
		}

		public Type UserControlType
		{
			get
			{
				return _UserControlType;
			}
		}

		public String Name
		{
			get
			{
				return _Name;
			}
		}

		public System.Drawing.Image Image
		{
			get
			{
				return _Image;
			}
		}
		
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
