/*
 * The icons of the file lists: one image list of a size, holding a folder icon (index 0) and a
 * file icon (index 1); both are blank placeholders.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalneVo.ClassLibraries
{
	public enum SysImageListSize
	{
		large,
		small,
		LargeIcons = large,
		SmallIcons = small
	}

	public class SysImageList
	{
		internal readonly ImageList Images = new ImageList();
		internal readonly SysImageListSize Size;

		public SysImageList(SysImageListSize size)
		{
			Size = size;
			int side = size == SysImageListSize.large ? 32 : 16;
			Images.ImageSize = new Size(side, side);
			Images.Images.Add(new Bitmap(side, side));
			Images.Images.Add(new Bitmap(side, side));
		}

		/// <summary>Index of the icon for the path as it is on disk: a folder, else a file.</summary>
		public int IconIndex(string path, bool fromDisk)
		{
			return Directory.Exists(path) ? 0 : 1;
		}
	}

	public static class SysImageListHelper
	{
		/// <summary>Gives the list view the image list as its large or small icons, or as its state images.</summary>
		public static void SetListViewImageList(ListView listView, SysImageList imageList, bool forStateImages)
		{
			if (forStateImages)
				listView.StateImageList = imageList.Images;
			else if (imageList.Size == SysImageListSize.large)
				listView.LargeImageList = imageList.Images;
			else
				listView.SmallImageList = imageList.Images;
		}
	}
}
