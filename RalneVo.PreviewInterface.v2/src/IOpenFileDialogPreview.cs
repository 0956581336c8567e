namespace RalneVo.PreviewInterface.v2
{
	/// <summary>
	/// An open-file dialog with a program preview, as GLFileOpenPreview implements it. No caller
	/// in the project goes through this interface, so it names no members.
	/// </summary>
	public interface IOpenFileDialogPreview
	{
	}
}
